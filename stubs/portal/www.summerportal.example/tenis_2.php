<html>
<body>
<div id="deportes">
  <img src="images/deportes/tenis_2.jpg" />
  <p class="deportes_texto">Entrenamiento de alto rendimiento.</p>
  <p class="deportes_texto">Cupos limitados.</p>
</div>
</body>
</html>

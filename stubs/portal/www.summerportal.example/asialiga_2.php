<html>
<body>
<div id="deportes">
  <img src="images/deportes/asialiga_2.jpg" />
  <p class="deportes_texto">La final se juega frente al muelle.</p>
  <p class="deportes_texto">Entrada libre.</p>
</div>
</body>
</html>

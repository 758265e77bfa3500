<html>
<body>
<div id="deportes">
  <img src="images/deportes/surf_2.jpg" />
  <p class="deportes_texto">Campeonato abierto de longboard.</p>
  <p class="deportes_texto">Inscripciones en el club.</p>
</div>
</body>
</html>

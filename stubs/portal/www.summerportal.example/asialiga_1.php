<html>
<body>
<div id="deportes">
  <img src="images/deportes/asialiga_1.jpg" />
  <p class="deportes_texto">Doce equipos de f&uacute;tbol juegan en la arena.</p>
  <p class="deportes_texto">Partidos desde las 16 hs.</p>
</div>
</body>
</html>

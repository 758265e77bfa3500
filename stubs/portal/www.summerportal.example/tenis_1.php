<html>
<body>
<div id="deportes">
  <img src="images/deportes/tenis_1.jpg" />
  <p class="deportes_texto">Clases para principiantes, lunes y mi&eacute;rcoles.</p>
  <p class="deportes_texto">Raquetas a disposici&oacute;n.</p>
</div>
</body>
</html>

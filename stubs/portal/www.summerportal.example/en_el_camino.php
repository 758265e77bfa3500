<html>
<body>
<div class="camino">
  <div class="camino_desc">
    <p class="titulo">El Mar <b>Km 42</b></p>
    <p class="tipo">Pescados &amp; mariscos</p>
    <p class="texto">Parada obligada camino a la playa.</p>
    <p class="texto">Estacionamiento propio.</p>
    <p class="leer_mas"><a href="restaurante_mar.php">Leer m&aacute;s</a></p>
  </div>
  <a href="restaurante_mar.php"><img src="images/camino/mar.jpg" /></a>
</div>
<div class="camino">
  <div class="camino_desc">
    <p class="titulo">Sol y Sombra <b>Km 97</b></p>
    <p class="tipo">Comida criolla</p>
    <p class="texto">Men&uacute; del d&iacute;a frente al faro.</p>
    <p class="leer_mas"><a href="restaurante_sol.php">Leer m&aacute;s</a></p>
  </div>
  <a href="restaurante_sol.php"><img src="images/camino/sol.jpg" /></a>
</div>
</body>
</html>

<html>
<body>
<div id="recomendado">
  <h1>La Caleta <span>Cocina marina</span></h1>
  <p>Recomendado de la semana</p>
  <p>Ceviche, chicharr&oacute;n &amp; arroz con mariscos frente al mar.</p>
  <p>Abierto de 12 a 17 hs.</p>
  <img src="images/recomendado/caleta.jpg" />
</div>
<ul class="nota-inf_ul">
  <li><dl class="nota-inf_dl">
    <dt><a href="restaurante_mar.php"><img src="images/recomendado/mar_chico.jpg" /></a></dt>
    <dd><a href="restaurante_mar.php">El Mar</a></dd>
  </dl></li>
  <li><dl class="nota-inf_dl">
    <dt><a href="restaurante_sol.php"><img src="images/recomendado/sol_chico.jpg" /></a></dt>
    <dd><a href="restaurante_sol.php">Sol y Sombra</a></dd>
  </dl></li>
  <li><dl class="nota-inf_dl">
    <dt><a href="recomendado_semana.php"><img src="images/recomendado/caleta_chico.jpg" /></a></dt>
  </dl></li>
</ul>
</body>
</html>

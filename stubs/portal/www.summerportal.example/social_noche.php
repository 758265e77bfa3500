<html>
<body>
<div id="secc_social">
  <h1 class="social_title"><a href="galeria_gala.php">Gala en el Club N&aacute;utico</a></h1>
  <p class="social_texto">La noche m&aacute;s elegante del verano.</p>
  <ul class="social_fotos">
    <li><a href="galeria_gala.php"><img src="fotos/chica/gala_1.jpg" /></a></li>
    <li><a href="galeria_gala.php"><img src="fotos/chica/gala_2.jpg" /></a></li>
  </ul>
</div>
<div id="secc_social">
  <h1 class="social_title"><a href="galeria_fiesta.php">Fiesta de la espuma</a></h1>
  <p class="social_texto">&iexcl;Hasta el amanecer!</p>
  <ul class="social_fotos">
    <li><a href="galeria_fiesta.php"><img src="fotos/chica/fiesta_1.jpg" /></a></li>
    <li><a href="galeria_fiesta.php"><img src="fotos/chica/fiesta_2.jpg" /></a></li>
  </ul>
</div>
</body>
</html>

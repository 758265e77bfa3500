<html>
<body>
<div id="secc_social">
  <h1 class="social_title"><a href="galeria_playa.php">Playa Norte</a></h1>
  <p class="social_texto">Domingo de sol en la playa <b>norte</b>.</p>
  <ul class="social_fotos">
    <li><a href="galeria_playa.php"><img src="fotos/chica/playa_1.jpg" /></a></li>
    <li><a href="galeria_playa.php"><img src="fotos/chica/playa_2.jpg" /></a></li>
  </ul>
</div>
<div id="secc_social">
  <h1 class="social_title"><a href="galeria_muelle.php">Tarde en el muelle</a></h1>
  <p class="social_texto">Pescadores &amp; paseantes al atardecer.</p>
  <ul class="social_fotos">
    <li><a href="galeria_muelle.php"><img src="fotos/chica/muelle_1.jpg" /></a></li>
    <li><a href="galeria_muelle.php"><img src="fotos/chica/muelle_2.jpg" /></a></li>
  </ul>
</div>
</body>
</html>

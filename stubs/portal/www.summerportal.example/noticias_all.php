<html>
<head><title>Verano Cybeno - Noticias</title></head>
<body>
<div id="noticias_all">
  <h2><a href="noticia_regata.php">Gran regata en la bah&iacute;a</a></h2>
  <p class="noticias_all_texto">Cuarenta veleros compitieron el s&aacute;bado frente al muelle.</p>
</div>
<div id="noticias_all">
  <h2><a href="noticia_festival.php">Festival de m&uacute;sica &amp; danza</a></h2>
  <p class="noticias_all_texto">El <b>domingo</b> cierra la temporada con m&aacute;s de diez bandas.</p>
</div>
<ul class="nota-inf_ul">
  <li><dl>
    <dt><a href="noticia_regata.php"><img src="images/noticias/regata.jpg" /></a></dt>
    <dd class="nota-inf_subtitle"><a href="noticia_regata.php">La regata, en fotos</a></dd>
    <dd class="nota-inf_texto">Los veleros al cruzar la l&iacute;nea.</dd>
  </dl></li>
  <li><dl>
    <dt><a href="noticia_festival.php"><img src="images/noticias/festival.jpg" /></a></dt>
    <dd class="nota-inf_subtitle"><a href="noticia_festival.php">&iquest;Qui&eacute;n cierra el festival?</a></dd>
    <dd class="nota-inf_texto">La grilla completa del domingo.</dd>
  </dl></li>
</ul>
</body>
</html>

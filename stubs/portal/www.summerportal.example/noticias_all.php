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
</body>
</html>

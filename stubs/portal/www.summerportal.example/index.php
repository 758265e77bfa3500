<html>
<head><title>Verano Cybeno</title></head>
<body>
<ul class="social_fotos">
  <li><a title="Noche de gala en el Club N&aacute;utico" href="social_noche.php"><img src="fotos/home/gala.jpg" /></a></li>
  <li><a title="Atardecer en la playa" href="social_dia.php"><img src="fotos/home/atardecer.jpg" /></a></li>
</ul>
<ul class="central_ul">
  <li><dl>
    <dt><a href="recomendado_semana.php"><img src="images/central/cocina.jpg" /></a></dt>
    <dd class="central_sub-tit"><h3>Gastronom&iacute;a</h3><h4>El recomendado de la semana</h4></dd>
    <dd class="central_text">Pescados frescos &amp; mariscos en la costa.</dd>
  </dl></li>
  <li><dl>
    <dt><a href="surf.php"><img src="images/central/surf.jpg" /></a></dt>
    <dd class="central_sub-tit"><h3>Surf</h3></dd>
    <dd class="central_text">Las mejores olas del verano.</dd>
  </dl></li>
</ul>
<p class="varios_title"><a href="noticia_regata.php">Regata en la bah&iacute;a</a></p>
<p class="varios_text">Cuarenta veleros en el <b>muelle</b>.</p>
<p class="varios_title"><a href="noticia_festival.php">Festival de m&uacute;sica</a></p>
<p class="varios_text">Diez bandas cierran la temporada.</p>
<p class="ver_mas"><a href="noticias_all.php">Ver m&aacute;s noticias</a></p>
<div id="secc_rep_mar">
  <p><font>Martes 12 de enero</font></p>
  <p><font>Mar calmo, 21&deg;</font></p>
</div>
</body>
</html>

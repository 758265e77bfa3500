<html>
<body>
<div id="imagen_grande"><iframe src="top_ana.php"></iframe></div>
<div id="imagen_grande"><iframe src="top_sofia.php"></iframe></div>
<div id="imagen_grande"><iframe src="top_lucia.php"></iframe></div>
<div id="secc_social">
  <h1 class="social_title"><a href="top_ana.php">Ana, la m&aacute;s votada</a></h1>
  <p class="social_texto">Estudiante de dise&ntilde;o, 22 a&ntilde;os.</p>
  <ul class="social_fotos">
    <li><a href="top_ana.php"><img src="fotos/chica/ana_1.jpg" /></a></li>
    <li><a href="top_ana.php"><img src="fotos/chica/ana_2.jpg" /></a></li>
  </ul>
</div>
<div id="secc_social">
  <h1 class="social_title"><a href="top_lucia.php">Luc&iacute;a, segundo puesto</a></h1>
  <p class="social_texto">Bailarina &amp; surfista.</p>
  <ul class="social_fotos">
    <li><a href="top_lucia.php"><img src="fotos/chica/lucia_1.jpg" /></a></li>
    <li><a href="top_lucia.php"><img src="fotos/chica/lucia_2.jpg" /></a></li>
  </ul>
</div>
</body>
</html>

<html>
<body>
<h1 class="social_title_top"><a href="top_ana.php">Ana, la m&aacute;s votada</a></h1>
<p class="social_texto_top">Estudiante de dise&ntilde;o, 22 a&ntilde;os.</p>
<div class="carousel-clip-region">
  <ul>
    <li><a href="fotos/grande/ana_1.jpg"><img src="fotos/chica/ana_1.jpg" /></a></li>
    <li><a href="fotos/grande/ana_2.jpg"><img src="fotos/chica/ana_2.jpg" /></a></li>
  </ul>
</div>
</body>
</html>

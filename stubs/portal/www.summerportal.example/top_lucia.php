<html>
<body>
<h1 class="social_title_top"><a href="top_lucia.php">Luc&iacute;a, segundo puesto</a></h1>
<p class="social_texto_top">Bailarina &amp; surfista.</p>
<div class="carousel-clip-region">
  <ul>
    <li><a href="fotos/grande/lucia_1.jpg"><img src="fotos/chica/lucia_1.jpg" /></a></li>
    <li><a href="fotos/grande/lucia_2.jpg"><img src="fotos/chica/lucia_2.jpg" /></a></li>
  </ul>
</div>
</body>
</html>

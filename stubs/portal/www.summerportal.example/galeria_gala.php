<html>
<body>
<div class="carousel-clip-region">
  <ul>
    <li><a href="fotos/grande/gala_1.jpg"><img src="fotos/chica/gala_1.jpg" /></a></li>
    <li><a href="fotos/grande/gala_2.jpg"><img src="fotos/chica/gala_2.jpg" /></a></li>
  </ul>
</div>
</body>
</html>

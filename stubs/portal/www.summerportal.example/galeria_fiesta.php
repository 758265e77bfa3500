<html>
<body>
<div class="carousel-clip-region">
  <ul>
    <li><a href="fotos/grande/fiesta_1.jpg"><img src="fotos/chica/fiesta_1.jpg" /></a></li>
    <li><a href="fotos/grande/fiesta_2.jpg"><img src="fotos/chica/fiesta_2.jpg" /></a></li>
  </ul>
</div>
</body>
</html>

<html>
<body>
<div class="carousel-clip-region">
  <ul>
    <li><a href="fotos/grande/playa_1.jpg"><img src="fotos/chica/playa_1.jpg" /></a></li>
    <li><a href="fotos/grande/playa_2.jpg"><img src="fotos/chica/playa_2.jpg" /></a></li>
  </ul>
</div>
</body>
</html>

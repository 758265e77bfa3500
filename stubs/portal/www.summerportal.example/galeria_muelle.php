<html>
<body>
<div class="carousel-clip-region">
  <ul>
    <li><a href="fotos/grande/muelle_1.jpg"><img src="fotos/chica/muelle_1.jpg" /></a></li>
    <li><a href="fotos/grande/muelle_2.jpg"><img src="fotos/chica/muelle_2.jpg" /></a></li>
  </ul>
</div>
</body>
</html>

<html>
<body>
<div id="deportes">
  <img src="images/deportes/karts_1.jpg" />
  <p class="deportes_texto">Veinte pilotos en el circuito del km 40.</p>
  <p class="deportes_texto">Largada a las 10 hs.</p>
</div>
</body>
</html>

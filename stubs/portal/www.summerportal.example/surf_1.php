<html>
<body>
<div id="deportes">
  <img src="images/deportes/surf_1.jpg" />
  <p class="deportes_texto">Olas de dos metros en Punta Roca.</p>
  <p class="deportes_texto">Solo para <b>expertos</b>.</p>
</div>
</body>
</html>

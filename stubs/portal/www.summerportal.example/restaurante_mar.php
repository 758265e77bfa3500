<html>
<body>
<div id="recomendado">
  <h1 class="recomendado_subtitle">El Mar</h1>
  <p>Km 42 de la carretera</p>
  <p>Pescado del d&iacute;a a la parrilla.</p>
  <img src="images/restaurantes/mar.jpg" />
</div>
</body>
</html>

<html>
<body>
<div id="recomendado">
  <h1 class="recomendado_subtitle">Sol y Sombra</h1>
  <p>Km 97, frente al faro</p>
  <p>Men&uacute; criollo &amp; postres caseros.</p>
  <img src="images/restaurantes/sol.jpg" />
</div>
</body>
</html>

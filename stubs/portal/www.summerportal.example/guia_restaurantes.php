<html>
<body>
<div class="camino">
  <div class="camino_desc">
    <p class="titulo">La Caleta</p>
    <p class="tipo">Cocina marina</p>
    <p class="texto">Ceviche &amp; arroz con mariscos.</p>
    <p class="texto">Reservas al 555-0101.</p>
  </div>
  <img src="images/guia/caleta.jpg" />
</div>
<div class="camino">
  <div class="camino_desc">
    <p class="titulo">El Rinc&oacute;n</p>
    <p class="tipo">Pizzer&iacute;a</p>
    <p class="texto">Pizzas a la piedra.</p>
  </div>
</div>
</body>
</html>

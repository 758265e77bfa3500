<html>
<body>
<div id="noticias">
  <h1 class="noticias_subtitle">Gran regata en la bah&iacute;a</h1>
  <p>Cuarenta veleros compitieron el s&aacute;bado.</p>
  <p>Gan&oacute; el <b>Albatros</b> por dos minutos.</p>
  <img src="images/noticias/regata_grande.jpg" />
</div>
</body>
</html>

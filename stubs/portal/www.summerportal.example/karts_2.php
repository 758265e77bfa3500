<html>
<body>
<div id="deportes">
  <p class="deportes_texto">Carreras para ni&ntilde;os de 8 a 12 a&ntilde;os.</p>
  <p class="deportes_texto">Casco incluido.</p>
</div>
</body>
</html>

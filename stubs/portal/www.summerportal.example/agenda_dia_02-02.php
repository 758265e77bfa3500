<html>
<body>
<div id="box-a">
  <h2>S&aacute;bado 2 de febrero</h2>
  <dl>
    <dt class="title">Corso de carnaval</dt><dd class="texto">19 hs, malec&oacute;n</dd>
  </dl>
</div>
</body>
</html>

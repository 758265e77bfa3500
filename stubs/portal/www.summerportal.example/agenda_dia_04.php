<html>
<body>
<div id="box-a">
  <h2>Jueves 4 de enero</h2>
  <dl>
    <dt class="title">Recital</dt><dd class="texto">21 hs, anfiteatro</dd>
    <dt class="title">Fogata</dt><dd class="texto">23 hs, playa <b>norte</b></dd>
  </dl>
</div>
</body>
</html>

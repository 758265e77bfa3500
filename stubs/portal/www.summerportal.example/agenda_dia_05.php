<html>
<body>
<div id="box-a">
  <h2>Viernes 5 de enero</h2>
  <dl>
    <dt class="title">Cine al aire libre</dt><dd class="texto">20 hs, plaza</dd>
  </dl>
</div>
</body>
</html>

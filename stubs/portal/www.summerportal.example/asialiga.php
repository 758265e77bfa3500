<html>
<body>
<div id="deportes_all">
  <h2><a href="asialiga_1.php">Arranca el torneo</a></h2>
</div>
<div id="deportes_all">
  <h2><a href="asialiga_2.php">La final, el s&aacute;bado</a></h2>
</div>
</body>
</html>

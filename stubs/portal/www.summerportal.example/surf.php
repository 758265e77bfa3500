<html>
<body>
<div id="deportes_all">
  <h2><a href="surf_1.php">Olas de dos metros</a></h2>
</div>
<div id="deportes_all">
  <h2><a href="surf_2.php">Campeonato de longboard</a></h2>
</div>
</body>
</html>

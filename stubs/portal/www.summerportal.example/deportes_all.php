<html>
<body>
<div id="deportes_all">
  <h2><a href="asialiga_1.php">Asialiga: arranca el torneo</a></h2>
</div>
<div id="deportes_all">
  <h2><a href="surf_1.php">Surf: olas de dos metros</a></h2>
</div>
</body>
</html>

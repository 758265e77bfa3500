<html>
<body>
<div id="deportes_all">
  <h2><a href="tenis_1.php">Cl&iacute;nica para principiantes</a></h2>
</div>
<div id="deportes_all">
  <h2><a href="tenis_2.php">Cl&iacute;nica de alto rendimiento</a></h2>
</div>
</body>
</html>

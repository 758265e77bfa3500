<html>
<body>
<div id="deportes_all">
  <h2><a href="karts_1.php">Gran Premio de karts</a></h2>
</div>
<div id="deportes_all">
  <h2><a href="karts_2.php">Karts para ni&ntilde;os</a></h2>
</div>
</body>
</html>

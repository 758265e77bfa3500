<html>
<body>
<div id="a-contenido">
  <h2>Agenda de enero</h2>
  <table>
    <tr><td class="days"></td><td class="days">&nbsp;</td><td class="days">3</td>
      <td class="days"><a title="Recital en la playa" href="agenda_dia_04.php"><img src="images/agenda/04.jpg" /></a></td>
      <td class="days"><a title="Noche de cine" href="agenda_dia_05.php">5</a></td></tr>
  </table>
</div>
</body>
</html>

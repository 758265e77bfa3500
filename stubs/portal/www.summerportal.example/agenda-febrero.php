<html>
<body>
<div id="a-contenido">
  <h2>Agenda de febrero</h2>
  <table>
    <tr><td class="days">1</td>
      <td class="days"><a title="Carnaval" href="agenda_dia_02-02.php"><img src="images/agenda/carnaval.jpg" /></a></td></tr>
  </table>
</div>
</body>
</html>

<html>
<body>
<div id="noticias">
  <h1 class="noticias_subtitle">Festival de m&uacute;sica &amp; danza</h1>
  <p>Diez bandas cierran la temporada el domingo.</p>
  <p>La entrada es libre.</p>
  <img src="images/noticias/festival_grande.jpg" />
</div>
</body>
</html>

/*
 * Checks the news feeds, the empty response for unknown tags, and the entity clean-up done by
 * HtmlKnacker.ReplaceCharacters.
 */
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace RssFeed_WebApp.Tests {
    public class FeedTests {
        [Fact]
        public void NoticiasGivesOneItemPerBlockWithTitleAndLink() {
            XElement[] items = Portal.Items("tag=noticias");

            Assert.Equal(2, items.Length);
            Assert.Equal("Gran regata en la bahía", (string)items[0].Element("title"));
            Assert.Equal("http://www.summerportal.example/noticia_regata.php", (string)items[0].Element("link"));
            // After parsing, the title keeps "&amp;" literally, and the description keeps its <b>
            // markup as text.
            Assert.Equal("Festival de música &amp; danza", (string)items[1].Element("title"));
            Assert.Equal("El <b>domingo</b> cierra la temporada con más de diez bandas.", (string)items[1].Element("description"));
        }

        [Fact]
        public void NoticiasRecomendadoTakesTheNoteList() {
            XElement[] items = Portal.Items("tag=noticias-recomendado");

            Assert.Equal(2, items.Length);
            Assert.Equal("¿Quién cierra el festival?", (string)items[1].Element("title"));
            Assert.Equal("http://www.summerportal.example/noticia_festival.php", (string)items[1].Element("link"));
            Assert.Equal("http://www.summerportal.example/images/noticias/festival.jpg", (string)items[1].Element("image").Element("url"));
            Assert.Equal("La grilla completa del domingo.", (string)items[1].Element("description"));
        }

        [Fact]
        public void NoticiaDetalleReadsThePageNamedByUrl() {
            // The url parameter names the page to read, relative to the site. This tag yields
            // exactly one item, which Single enforces.
            XElement item = Portal.Items("tag=noticia-detalle&url=noticia_regata.php").Single();

            Assert.Equal("Gran regata en la bahía", (string)item.Element("title"));
            Assert.Equal("<p>Cuarenta veleros compitieron el sábado.</p><p>Ganó el <b>Albatros</b> por dos minutos.</p>", (string)item.Element("description"));
            Assert.Equal("http://www.summerportal.example/images/noticias/regata_grande.jpg", (string)item.Element("image").Element("url"));
        }

        [Fact]
        public void UnknownOrMissingTagGivesEmptyBody() {
            // Request is used here because an empty body would make XDocument.Parse throw. Both an
            // unknown tag and a query with no tag must write nothing.
            Assert.Equal("", Portal.Request("tag=nada"));
            Assert.Equal("", Portal.Request(""));
        }

        [Fact]
        public void ReplaceCharactersTurnsListedEntitiesIntoCharactersThenEscapesAmpersands() {
            StringBuilder sb = new StringBuilder("Caf&eacute; &amp; ba&ntilde;o &ndash; 20&deg; &copy;");

            // Worked example: é, ñ and ° become characters, and &ndash; becomes a plain "-".
            // Entities not on the list, such as &amp; and &copy;, keep their names, but their & is
            // written as "&#38;". The next assert shows that the StringBuilder passed in is left
            // unchanged.
            Assert.Equal("Café &#38;amp; baño - 20° &#38;copy;", HtmlKnacker.ReplaceCharacters(sb));
            Assert.Equal("Caf&eacute; &amp; ba&ntilde;o &ndash; 20&deg; &copy;", sb.ToString());
        }
    }
}

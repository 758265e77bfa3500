/*
 * Checks the sports feeds, whose items each combine an entry on a list page with the detail page
 * it links to. The theory runs every sports tag against the same expectations, and index picks
 * which of the two items to inspect.
 */
using System.Xml.Linq;
using Xunit;

namespace RssFeed_WebApp.Tests {
    public class DeportesTests {
        private const string Site = "http://www.summerportal.example/";

        [Theory]
        [InlineData("deportes", 1, "Surf: olas de dos metros", "surf_1", "<p>Olas de dos metros en Punta Roca.</p><p>Solo para <b>expertos</b>.</p>")]
        [InlineData("deportes-asialiga", 1, "La final, el sábado", "asialiga_2", "<p>La final se juega frente al muelle.</p><p>Entrada libre.</p>")]
        [InlineData("deportes-karts", 0, "Gran Premio de karts", "karts_1", "<p>Veinte pilotos en el circuito del km 40.</p><p>Largada a las 10 hs.</p>")]
        [InlineData("deportes-surf", 1, "Campeonato de longboard", "surf_2", "<p>Campeonato abierto de longboard.</p><p>Inscripciones en el club.</p>")]
        [InlineData("deportes-clinica-tenis", 0, "Clínica para principiantes", "tenis_1", "<p>Clases para principiantes, lunes y miércoles.</p><p>Raquetas a disposición.</p>")]
        public void DeportesFeedTakesImageAndTextsFromEachDetailPage(string tag, int index, string title, string page, string description) {
            XElement[] items = Portal.Items("tag=" + tag);

            Assert.Equal(2, items.Length);
            Assert.Equal(title, (string)items[index].Element("title"));
            // Worked example: the page "karts_1" should give the link Site + "karts_1.php" and the
            // image Site + "images/deportes/karts_1.jpg", so the page stem fixes both paths.
            Assert.Equal(Site + page + ".php", (string)items[index].Element("link"));
            Assert.Equal(Site + "images/deportes/" + page + ".jpg", (string)items[index].Element("image").Element("url"));
            Assert.Equal(description, (string)items[index].Element("description"));
        }

        [Fact]
        public void KartsDetailPageWithoutImgGivesNoImage() {
            XElement item = Portal.Items("tag=deportes-karts")[1];

            Assert.Equal("Karts para niños", (string)item.Element("title"));
            // A detail page without an img still yields an item with a title and a description;
            // only the image element is left out.
            Assert.Null(item.Element("image"));
            Assert.Equal("<p>Carreras para niños de 8 a 12 años.</p><p>Casco incluido.</p>", (string)item.Element("description"));
        }
    }
}

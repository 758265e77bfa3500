/*
 * Checks the home-page feeds. Each reads one section of the home page, except the weather feed,
 * which reads the tables of an embedded widget.
 */
using System.Xml.Linq;
using Xunit;

namespace RssFeed_WebApp.Tests {
    public class HomeTests {
        private const string Site = "http://www.summerportal.example/";

        [Fact]
        public void HomeSocialGivesOneItemPerPhotoLink() {
            XElement[] items = Portal.Items("tag=home-social");

            Assert.Equal(2, items.Length);
            Assert.Equal("Noche de gala en el Club Náutico", (string)items[0].Element("title"));
            Assert.Equal(Site + "social_noche.php", (string)items[0].Element("link"));
            // Photo paths from the home page are expected to be resolved against the site root.
            Assert.Equal(Site + "fotos/home/gala.jpg", (string)items[0].Element("image").Element("url"));
        }

        [Fact]
        public void HomeCentralJoinsHeadingsAndKeepsTheEntityCleanUp() {
            XElement[] items = Portal.Items("tag=home-central");

            Assert.Equal(2, items.Length);
            // The title joins the entry's headings with a space. The description again shows an
            // "&amp;" turned into "&#38;amp;".
            Assert.Equal("Gastronomía El recomendado de la semana", (string)items[0].Element("title"));
            Assert.Equal(Site + "recomendado_semana.php", (string)items[0].Element("link"));
            Assert.Equal("Pescados frescos &#38;amp; mariscos en la costa.", (string)items[0].Element("description"));
            Assert.Equal(Site + "images/central/cocina.jpg", (string)items[0].Element("image").Element("url"));
        }

        [Fact]
        public void HomeCentralEntryWithoutH4KeepsATrailingSpace() {
            // With no h4, the join still adds its space, so the title is the remaining heading
            // plus a trailing blank. Trimming the title would break this test.
            Assert.Equal("Surf ", (string)Portal.Items("tag=home-central")[1].Element("title"));
        }

        [Fact]
        public void HomeNoticiasBottomEndsWithTheVerMasItem() {
            XElement[] items = Portal.Items("tag=home-noticias-bottom");

            Assert.Equal(3, items.Length);
            Assert.Equal("Regata en la bahía", (string)items[0].Element("title"));
            Assert.Equal("Cuarenta veleros en el <b>muelle</b>.", (string)items[0].Element("description"));
            // The two news items are followed by a third built from the closing link. Its href is
            // resolved for link, and the anchor's whole HTML is kept as the description.
            Assert.Equal("Ver más noticias", (string)items[2].Element("title"));
            Assert.Equal(Site + "noticias_all.php", (string)items[2].Element("link"));
            Assert.Equal("<a href=\"noticias_all.php\">Ver más noticias</a>", (string)items[2].Element("description"));
        }

        [Fact]
        public void HomeClimaReadsTheWidgetTablesByPosition() {
            XElement[] items = Portal.Items("tag=home-clima");

            // The widget's tables are read by position, giving three items. The first has the
            // description "28/19" and an icon, the second the current conditions, and the third
            // the weekend outlook with its own icon.
            Assert.Equal(3, items.Length);
            Assert.Equal("28/19", (string)items[0].Element("description"));
            Assert.Equal("http://www.meteored.pe/img/soleado.gif", (string)items[0].Element("image").Element("url"));
            Assert.Equal("Condiciones actuales", (string)items[1].Element("title"));
            Assert.Equal("Soleado, <b>24°</b>", (string)items[1].Element("description"));
            Assert.Equal("El fin de semana será...", (string)items[2].Element("title"));
            Assert.Equal("Nublado", (string)items[2].Element("description"));
            Assert.Equal("http://www.meteored.pe/img/nube.gif", (string)items[2].Element("image").Element("url"));
        }

        [Fact]
        public void HomeMarGivesDateAndSeaState() {
            XElement[] items = Portal.Items("tag=home-mar");

            Assert.Equal(2, items.Length);
            // There are two items: the first has the literal title "Fecha" and a date, and the
            // second gives the sea state.
            Assert.Equal("Fecha", (string)items[0].Element("title"));
            Assert.Equal("Martes 12 de enero", (string)items[0].Element("description"));
            Assert.Equal("Mar calmo, 21°", (string)items[1].Element("description"));
        }
    }
}

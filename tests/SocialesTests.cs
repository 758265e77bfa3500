/*
 * Checks the social feeds. Their items can hold several image elements, and in the top and custom
 * feeds a type attribute tells galleries apart from single images.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace RssFeed_WebApp.Tests {
    public class SocialesTests {
        private const string Site = "http://www.summerportal.example/";

        [Theory]
        [InlineData("sociales-cobertura-playa", "Tarde en el muelle", "muelle", "Pescadores &#38;amp; paseantes al atardecer.")]
        [InlineData("sociales-cobertura-noche", "Fiesta de la espuma", "fiesta", "¡Hasta el amanecer!")]
        public void CoberturaGivesOneImagePerPhotoLink(string tag, string title, string gallery, string description) {
            XElement[] items = Portal.Items("tag=" + tag);
            // An item holds one image element per photo link, so Elements is read rather than
            // Element.
            XElement[] images = items[1].Elements("image").ToArray();

            Assert.Equal(2, items.Length);
            Assert.Equal(title, (string)items[1].Element("title"));
            Assert.Equal(Site + "galeria_" + gallery + ".php", (string)items[1].Element("link"));
            Assert.Equal(description, (string)items[1].Element("description"));
            Assert.Equal(2, images.Length);
            // Each image url comes from the fotos/chica folder, and its link points back to the
            // gallery page.
            Assert.Equal(Site + "fotos/chica/" + gallery + "_2.jpg", (string)images[1].Element("url"));
            Assert.Equal(Site + "galeria_" + gallery + ".php", (string)images[1].Element("link"));
        }

        [Fact]
        public void TopSemanaGivesOneGaleriaPerFrameWithLargePaths() {
            XElement item = Portal.Items("tag=sociales-top-semana")[0];
            XElement[] images = item.Elements("image").ToArray();

            Assert.Equal("galeria", (string)item.Attribute("type"));
            Assert.Equal("Ana, la más votada", (string)item.Element("title"));
            Assert.Equal("Estudiante de diseño, 22 años.", (string)item.Element("info"));
            Assert.Equal(2, images.Length);
            Assert.Equal(Site + "fotos/chica/ana_2.jpg", (string)images[1].Element("thumb"));
            // Worked example: a thumb at fotos/chica/X_2.jpg has its large path at
            // fotos/grande/X_2.jpg. The file name is kept and only the folder changes.
            Assert.Equal(Site + "fotos/grande/ana_2.jpg", (string)images[1].Element("path"));
        }

        [Fact]
        public void TopSemanaSkipsAFrameThatCannotBeFetched() {
            XElement[] items = Portal.Items("tag=sociales-top-semana");

            // A frame whose page cannot be fetched is dropped instead of failing the whole feed,
            // which leaves two items.
            Assert.Equal(2, items.Length);
            Assert.Equal("Lucía, segundo puesto", (string)items[1].Element("title"));
        }

        [Theory]
        [InlineData("social-dia-personalizado", "Tarde en el muelle", "muelle", "Pescadores &#38;amp; paseantes al atardecer.")]
        [InlineData("social-noche-personalizado", "Fiesta de la espuma", "fiesta", "¡Hasta el amanecer!")]
        [InlineData("social-top-personalizado", "Lucía, segundo puesto", "lucia", "Bailarina &#38;amp; surfista.")]
        public void PersonalizadoGivesOneImageItemPerGalleryPhoto(string tag, string title, string photo, string info) {
            XDocument feed = Portal.Feed("tag=" + tag);
            XElement[] items = feed.Descendants("item").ToArray();

            // The root carries a thumb_width of 140. Each custom feed gives four items, each a
            // single photo of type image with a thumb, a large path, the gallery's title and its
            // info.
            Assert.Equal("140", (string)feed.Root.Element("thumb_width"));
            Assert.Equal(4, items.Length);
            Assert.Equal("image", (string)items[3].Attribute("type"));
            Assert.Equal(Site + "fotos/chica/" + photo + "_2.jpg", (string)items[3].Element("thumb"));
            Assert.Equal(Site + "fotos/grande/" + photo + "_2.jpg", (string)items[3].Element("path"));
            Assert.Equal(title, (string)items[3].Element("title"));
            Assert.Equal(info, (string)items[3].Element("info"));
        }
    }
}

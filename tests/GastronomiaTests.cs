/*
 * Checks the food feeds, which combine list pages with the restaurant pages they link to. Several
 * expected values show the entity clean-up at work: an "&amp;" in the pages reaches the parsed XML
 * as "&#38;amp;".
 */
using System.Xml.Linq;
using Xunit;

namespace RssFeed_WebApp.Tests {
    public class GastronomiaTests {
        private const string Site = "http://www.summerportal.example/";

        [Fact]
        public void RecomendadoSemanaFollowsTheHomePickAndItsList() {
            XElement[] items = Portal.Items("tag=gastronomia-recomendado-semana");

            // The first item comes from the home page's weekly pick and keeps inline markup, such
            // as the span in its title. The items after it come from the pick's list.
            Assert.Equal("La Caleta <span>Cocina marina</span>", (string)items[0].Element("title"));
            Assert.Equal(Site + "recomendado_semana.php", (string)items[0].Element("link"));
            Assert.Equal("<p>Ceviche, chicharrón &#38;amp; arroz con mariscos frente al mar.</p><p>Abierto de 12 a 17 hs.</p>",
                (string)items[0].Element("description"));
            Assert.Equal(Site + "images/recomendado/caleta.jpg", (string)items[0].Element("image").Element("url"));
            Assert.Equal("El Mar", (string)items[1].Element("title"));
            Assert.Equal(Site + "restaurante_mar.php", (string)items[1].Element("link"));
            // thumb stays the relative path from the list, while the image url is absolute and
            // taken from the restaurant's own page.
            Assert.Equal("images/recomendado/mar_chico.jpg", (string)items[1].Element("thumb"));
            Assert.Equal("<p>Pescado del día a la parrilla.</p>", (string)items[1].Element("description"));
            Assert.Equal(Site + "images/restaurantes/mar.jpg", (string)items[1].Element("image").Element("url"));
        }

        [Fact]
        public void RecomendadoListEntryWithoutDdGivesNoItem() {
            XElement[] items = Portal.Items("tag=gastronomia-recomendado-semana");

            // A list entry without a dd gives no item, so later entries move up. That is why the
            // count is three and index 2 holds the entry that follows the skipped one.
            Assert.Equal(3, items.Length);
            Assert.Equal("Sol y Sombra", (string)items[2].Element("title"));
        }

        [Fact]
        public void EnElCaminoKeepsInnerHtmlAndTheFirstText() {
            XElement[] items = Portal.Items("tag=gastronomia-en-el-camino");

            Assert.Equal(2, items.Length);
            // The title keeps the link's inner HTML, including its <b> tag. tipo is the first text
            // of the block, and the description is the block's own text.
            Assert.Equal("El Mar <b>Km 42</b>", (string)items[0].Element("title"));
            Assert.Equal(Site + "restaurante_mar.php", (string)items[0].Element("link"));
            Assert.Equal("Pescados &#38;amp; mariscos", (string)items[0].Element("tipo"));
            Assert.Equal("Parada obligada camino a la playa.", (string)items[0].Element("description"));
            Assert.Equal(Site + "images/camino/mar.jpg", (string)items[0].Element("image").Element("url"));
        }

        [Fact]
        public void GuiaDeRestaurantesJoinsTheTexts() {
            XElement[] items = Portal.Items("tag=gastronomia-guia-de-restaurantes");

            Assert.Equal(2, items.Length);
            Assert.Equal("La Caleta", (string)items[0].Element("title"));
            Assert.Equal("Cocina marina", (string)items[0].Element("tipo"));
            // The block's texts are joined, each wrapped in a p element. Guide items carry no link
            // element.
            Assert.Equal("<p>Ceviche &#38;amp; arroz con mariscos.</p><p>Reservas al 555-0101.</p>", (string)items[0].Element("description"));
            Assert.Equal(Site + "images/guia/caleta.jpg", (string)items[0].Element("image").Element("url"));
            Assert.Null(items[0].Element("link"));
        }

        [Fact]
        public void GuiaBlockWithoutImgGivesNoImage() {
            XElement item = Portal.Items("tag=gastronomia-guia-de-restaurantes")[1];

            Assert.Equal("Pizzería", (string)item.Element("tipo"));
            // A guide block without an img still gives its tipo; only the image element is
            // omitted.
            Assert.Null(item.Element("image"));
        }

        [Fact]
        public void EnElCaminoDetalleReadsThePageNamedByUrl() {
            XDocument feed = Portal.Feed("tag=gastronomia-enelcamino-detalle&url=restaurante_mar.php");
            XElement item = feed.Root.Element("channel").Element("item");

            // The channel link is the url parameter resolved against the site. The detail page's
            // address line and its text become two paragraphs of the description.
            Assert.Equal(Site + "restaurante_mar.php", (string)feed.Root.Element("channel").Element("link"));
            Assert.Equal("El Mar", (string)item.Element("title"));
            Assert.Equal("<p>Km 42 de la carretera</p><p>Pescado del día a la parrilla.</p>", (string)item.Element("description"));
            Assert.Equal(Site + "images/restaurantes/mar.jpg", (string)item.Element("image").Element("url"));
        }
    }
}

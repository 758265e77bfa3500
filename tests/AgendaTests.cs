/*
 * Checks the agenda feeds end to end. Each test sends a query through Portal, which runs Feed on
 * an HttpContext built from that query and fetches the portal pages through the local proxy. The
 * test then reads the RSS that comes back with LINQ to XML. The expected literals come from the
 * fixed pages the proxy serves, so changing those pages or the feed layout means updating them.
 * The assembly runs tests one at a time because Portal replaces HttpContext.Current on every
 * request.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace RssFeed_WebApp.Tests {
    public class AgendaTests {
        /// <summary>
        /// Expected links and image URLs are this root plus a page path, so paths in the pages are
        /// expected to come out resolved against it.
        /// </summary>
        private const string Site = "http://www.summerportal.example/";

        [Fact]
        public void AgendaSummarisesEachLinkedDayPage() {
            XDocument feed = Portal.Feed("tag=agenda");
            XElement[] items = feed.Descendants("item").ToArray();

            Assert.Equal("Agenda de enero", (string)feed.Root.Element("channel").Element("title"));
            // The feed has five items, one per day cell; items[3] is the fourth day, whose linked
            // page supplies the title, date, description and image.
            Assert.Equal(5, items.Length);
            Assert.Equal("Recital en la playa", (string)items[3].Element("title"));
            Assert.Equal(Site + "agenda_dia_04.php", (string)items[3].Element("link"));
            Assert.Equal("Jueves 4 de enero", (string)items[3].Element("fecha"));
            // The description keeps the day page's HTML as text, so parsing the XML yields the
            // markup itself rather than child elements.
            Assert.Equal("<p><strong>Recital</strong><br />21 hs, anfiteatro</p><p><strong>Fogata</strong><br />23 hs, playa <b>norte</b></p>",
                (string)items[3].Element("description"));
            Assert.Equal(Site + "images/agenda/04.jpg", (string)items[3].Element("image").Element("url"));
        }

        [Fact]
        public void AgendaCellsWithoutLinkOrImage() {
            XElement[] items = Portal.Items("tag=agenda");

            // A cell with no link gives the literal title "Empty". A cell with only its number, as
            // in items[2], takes that number as its title and "Empty" as its description. A cell
            // with no picture gives no image element at all.
            Assert.Equal("Empty", (string)items[0].Element("title"));
            Assert.Equal("Empty", (string)items[1].Element("title"));
            Assert.Equal("3", (string)items[2].Element("title"));
            Assert.Equal("Empty", (string)items[2].Element("description"));
            Assert.Equal("Noche de cine", (string)items[4].Element("title"));
            Assert.Null(items[4].Element("image"));
        }

        [Fact]
        public void AgendaEventosGivesOneItemPerEvent() {
            XElement[] items = Portal.Items("tag=agenda-eventos");

            Assert.Equal(2, items.Length);
            Assert.Equal("Torneo de vóley", (string)items[0].Element("title"));
            Assert.Equal("Del 8 al 10 de enero, playa <b>sur</b>", (string)items[0].Element("description"));
        }

        /// <summary>
        /// Worked cases: a missing or empty mes gives the January page, and mes=2 gives the
        /// February one. A value of 13 is out of range and falls back to January. "01" parses as 1,
        /// which is also January. The channel link shows which page was read.
        /// </summary>
        [Theory]
        [InlineData("agenda", "", "agenda.php")]
        [InlineData("agenda", "&mes=", "agenda.php")]
        [InlineData("agenda", "&mes=2", "agenda-febrero.php")]
        [InlineData("agenda", "&mes=13", "agenda.php")]
        [InlineData("agenda", "&mes=01", "agenda.php")]
        [InlineData("agenda-eventos", "", "agenda_doc/enero.htm")]
        [InlineData("agenda-eventos", "&mes=", "agenda_doc/enero.htm")]
        [InlineData("agenda-eventos", "&mes=2", "agenda_doc/febrero.htm")]
        [InlineData("agenda-eventos", "&mes=13", "agenda_doc/enero.htm")]
        [InlineData("agenda-eventos", "&mes=01", "agenda_doc/enero.htm")]
        public void MesPicksTheMonthPage(string tag, string mes, string page) {
            Assert.Equal(Site + page, (string)Portal.Feed("tag=" + tag + mes).Root.Element("channel").Element("link"));
        }

        [Fact]
        public void NonNumericMesThrows() {
            // Request is used instead of Feed, because the FormatException from parsing mes
            // propagates out of ProcessRequest through Request.
            Assert.Throws<FormatException>(() => Portal.Request("tag=agenda&mes=x"));
            Assert.Throws<FormatException>(() => Portal.Request("tag=agenda-eventos&mes=x"));
        }

        [Fact]
        public void AgendaMensualGivesEachDayWhole() {
            XElement[] items = Portal.Items("tag=agenda-mensual");

            Assert.Equal(2, items.Length);
            // In the monthly feed each item has an empty title and carries the day's whole block
            // of HTML as its description.
            Assert.Equal("", (string)items[0].Element("title"));
            Assert.Equal("<h1>Lunes 1</h1><p>Apertura de la temporada - 18 hs</p>", (string)items[0].Element("description"));
        }
    }
}

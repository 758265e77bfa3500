/*
 * Turns pages of one web site, plus one external weather page, into XML feeds. DoWork maps a tag
 * string to one private builder. Each builder downloads pages with WebClient, parses them with
 * HtmlAgilityPack, picks nodes by XPath and writes either an RSS 2.0 channel or a "component"
 * photo document into a StringBuilder. Many builders follow each list entry to its detail page, so
 * one call can trigger several downloads. The builders share only the static url field, and every
 * result passes through ReplaceCharacters before DoWork returns it.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Web;
using HtmlAgilityPack;

namespace RssFeed_WebApp {
    /// <summary>
    /// Scrapes the portal's pages into one RSS or photo component feed per tag.
    /// </summary>
    public class HtmlKnacker {
        /// <summary>
        /// Base address that every builder joins to relative href and src values by plain string
        /// concatenation, with no URI resolution. It ends with a slash, so a value such as
        /// "noticia.php?id=3" becomes a full address. PageUri also uses it as the reference scheme,
        /// host and port.
        /// </summary>
        private static string url = "http://www.summerportal.example/";

        /// <summary>
        /// Runs the whole download-and-parse chain synchronously for one tag and returns the feed
        /// as a string. Nothing is cached, so each call fetches its pages again. The tags that read
        /// query parameters, here and inside the agenda builders, need HttpContext.Current, so they
        /// only work during an ASP.NET request.
        /// </summary>
        public static string DoWork(string tag) {
            StringBuilder sb = new StringBuilder();

            // Tags are compared exactly and case-sensitively. An unknown tag, or a different case
            // such as "Noticias", matches no case, leaves sb empty, and DoWork returns an empty
            // string rather than throwing.
            switch (tag) {
                case "home-social":
                    sb.Append(HomeSocial());
                    break;
                case "home-central":
                    sb.Append(HomeCentral());
                    break;
                case "home-noticias-bottom":
                    sb.Append(HomeNewsBottom());
                    break;
                case "home-clima":
                    sb.Append(HomeClima());
                    break;
                case "home-mar":
                    sb.Append(HomeMar());
                    break;
                case "agenda":
                    sb.Append(Agenda());
                    break;
                case "agenda-eventos":
                    sb.Append(AgendaEventos());
                    break;
                case "agenda-mensual":
                    sb.Append(AgendaMensual());
                    break;
                case "gastronomia-recomendado-semana":
                    sb.Append(GastronomiaRecomendado());
                    break;
                case "gastronomia-en-el-camino":
                    sb.Append(GastronomiaEnElCamino());
                    break;
                case "gastronomia-guia-de-restaurantes":
                    sb.Append(GastronomiaGuiaRestaurantes());
                    break;
                case "gastronomia-enelcamino-detalle":
                    // The "url" query parameter is a page name relative to the base address, not a
                    // full address. PageUri joins it to url and rejects a result that points to
                    // another scheme, host or port.
                    sb.Append(GastronomiaDetalle(HttpContext.Current.Request.QueryString["url"]));
                    break;
                case "noticias":
                    sb.Append(Noticias());
                    break;
                case "noticia-detalle":
                    // Uses the same "url" parameter rule as the gastronomy detail case. A missing
                    // parameter arrives as null, which PageUri turns into the base address itself.
                    sb.Append(NoticiaDetalle(HttpContext.Current.Request.QueryString["url"]));
                    break;
                case "noticias-recomendado":
                    sb.Append(NoticiasRecomendados());
                    break;
                case "deportes":
                    sb.Append(Deportes());
                    break;
                case "deportes-asialiga":
                    sb.Append(DeportesAsiaLiga());
                    break;
                case "deportes-karts":
                    sb.Append(DeportesKarts());
                    break;
                case "deportes-surf":
                    sb.Append(DeportesSurf());
                    break;
                case "deportes-clinica-tenis":
                    sb.Append(DeportesClinicaTenis());
                    break;
                case "sociales-cobertura-playa":
                    sb.Append(SocialesCoberturaPlaya());
                    break;
                case "sociales-cobertura-noche":
                    sb.Append(SocialesCoberturaNoche());
                    break;
                case "sociales-top-semana":
                    sb.Append(SocialesTopSemana());
                    break;

                // The three "personalizado" tags share one builder and differ only in the key
                // passed to it. That key picks which social page the builder starts from.
                case "social-dia-personalizado":
                    sb.Append(SocialCustomXML("dia"));
                    break;

                case "social-noche-personalizado":
                    sb.Append(SocialCustomXML("noche"));
                    break;

                case "social-top-personalizado":
                    sb.Append(SocialCustomXML("top"));
                    break;
            }

            // Entity replacement runs once here on the finished document, so the builders can copy
            // raw InnerText and InnerHtml without escaping anything themselves.
            return ReplaceCharacters(sb);
        }

        #region Private Methods

        /// <summary>
        /// Builds an RSS channel from a fixed monthly agenda page, named by its own full address.
        /// Each day block on that page becomes one item. The item has an empty title and carries
        /// the block's markup as its description.
        /// </summary>
        private static string AgendaMensual() {
            string page = "http://www.summerportal.example/agendafeed.html";
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            // Every builder reads the downloaded bytes through this same Load overload and passes
            // ISO-8859-1 as the encoding. The RSS header written below still declares UTF-8,
            // whatever encoding the page itself uses.
            doc.Load(new MemoryStream(web.DownloadData(page)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            // This header pattern repeats in most builders: the XML declaration, then rss and
            // channel, a fixed title, a link to the source page, a placeholder description, and a
            // channel image made from the logo path under url.
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Agenda Mensual</title> ");
            sb.AppendFormat(@"<link>{0}</link>", page);
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            // If the page has no div with class "dia", SelectNodes returns null. The Count read
            // then throws, and the request fails instead of returning an empty channel.
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@class='dia']");
            for (int k = 0; k < rows.Count; k++) {
                sb.Append(@"<item>");

                // Formatting String.Empty writes an empty title element, so every item here is
                // identified only by its description.
                sb.AppendFormat("<title>{0}</title>", String.Empty);
                // The day block's inner markup goes into CDATA unchanged, tags included, so a feed
                // reader receives the block's HTML as it appears on the page.
                sb.AppendFormat(@"<description><![CDATA[{0}]]></description>", rows[k].InnerHtml);

                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Joins a caller-supplied page name to url and returns the absolute Uri, but only when the
        /// result keeps the base scheme, host and port. GastronomiaDetalle and NoticiaDetalle both
        /// call it before downloading, so they never fetch from another origin.
        /// </summary>
        private static Uri PageUri(string pageName) {
            Uri baseUri = new Uri(url);
            // Plain concatenation, not Uri resolution. For example, "nota.php?id=5" gives the base
            // address followed by "nota.php?id=5". A null pageName leaves url unchanged, which
            // passes the check. Text that cannot form a valid URI makes the Uri constructor throw
            // UriFormatException here.
            Uri pageUri = new Uri(url + pageName);
            // All three parts must match. Hosts are compared ordinally and without regard to case,
            // so a host that differs only in letter case still passes. A different port or scheme
            // fails.
            if (pageUri.Scheme != baseUri.Scheme
                || !String.Equals(pageUri.Host, baseUri.Host, StringComparison.OrdinalIgnoreCase)
                || pageUri.Port != baseUri.Port) {
                // The exception message is the literal text "pageName". It propagates out of
                // DoWork, so the request fails with no partial feed.
                throw new ArgumentException("pageName");
            }
            return pageUri;
        }

        /// <summary>
        /// Builds a one-item RSS channel for a single gastronomy detail page chosen by the caller.
        /// The item takes its title from the first "recomendado_subtitle" heading, its description
        /// from every paragraph in the "recomendado" block, and one image element for each picture
        /// in that block.
        /// </summary>
        private static string GastronomiaDetalle(string pageName) {
            Uri pageUri = PageUri(pageName);
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(pageUri)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Noticias - Detalle</title> ");
            // The channel link uses the validated absolute Uri, so it already holds the full
            // address and is not joined to url again.
            sb.AppendFormat(@"<link>{0}</link>", pageUri.AbsoluteUri);
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            sb.Append(@"<item>");
            // Only the first "recomendado" div is read. The rows[0], titles[0] and collection
            // Count accesses below all assume the page has that div, at least one matching h1, at
            // least one paragraph and at least one image.
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='recomendado']");

            HtmlNodeCollection titles = rows[0].SelectNodes(".//h1[@class='recomendado_subtitle']");
            sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);

            // Each paragraph's inner markup is wrapped in a new p tag and joined in document
            // order. For example, three paragraphs give "<p>a</p><p>b</p><p>c</p>" inside one
            // CDATA description.
            HtmlNodeCollection descriptions = rows[0].SelectNodes(".//p");
            StringBuilder sb2 = new StringBuilder();
            for (int j = 0; j < descriptions.Count; j++) {
                sb2.AppendFormat("<p>{0}</p>", descriptions[j].InnerHtml);
            }
            sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb2.ToString());

            // Every img in the block, at any depth, adds its own image element inside the item.
            // For example, two pictures give two image elements, each holding url plus that
            // picture's src attribute.
            HtmlNodeCollection images = rows[0].SelectNodes(".//img");
            for (int k = 0; k < images.Count; k++) {
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, images[k].Attributes["src"].Value);
                sb.Append(@"</image>");
            }
            sb.Append(@"</item>");

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the "component" photo document, not RSS. It starts at one social listing page,
        /// follows the first link of each photo strip to its gallery page, and emits one item per
        /// gallery thumbnail. The listing page supplies each item's title and info, and the gallery
        /// page supplies the thumbnail and target path.
        /// </summary>
        private static string SocialCustomXML(string tag) {
            char comillas = '"';

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<?xml version={0}1.0{0} encoding={0}utf-8{0} ?>", comillas);
            sb.Append("<component>");
            sb.Append("<thumb_width>140</thumb_width>");
            sb.Append("<thumb_height>140</thumb_height>");

            // Any key other than "dia", "noche" or "top" keeps this default, so an unexpected key
            // still yields the daytime page.
            string page = "social_dia.php";

            switch (tag) {
                case "dia":
                    page = "social_dia.php";
                    break;

                case "noche":
                    page = "social_noche.php";
                    break;

                case "top":
                    page = "social_top_all.php";
                    break;
            }

            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            // The listing page is fetched once. Every gallery page is fetched later inside the
            // loop, so a listing with n strips costs n+1 downloads.
            doc.Load(new MemoryStream(web.DownloadData(url + page)), Encoding.GetEncoding("ISO-8859-1"));

            string type = "image";

            // Sections and photo strips are collected separately and later paired by index. The
            // i-th strip takes its title and info from the i-th section, so both lists must have
            // the same order, and at least as many sections as strips.
            HtmlNodeCollection secNodes = doc.DocumentNode.SelectNodes("//div[@id='secc_social']");
            HtmlNodeCollection rows2 = doc.DocumentNode.SelectNodes("//ul[@class='social_fotos']");
            // Gives one pass per photo strip. A listing with no matching ul makes SelectNodes
            // return null and the Count read throw.
            for (int i = 0; i < rows2.Count; i++) {
                HtmlNodeCollection links = rows2[i].SelectNodes(".//li");
                // Only the first link of the strip's first li is followed. It serves as the entry
                // point to the whole gallery, and the strip's other links are not visited.
                HtmlNodeCollection links2 = links[0].SelectNodes(".//a");
                string path = links2[0].Attributes["href"].Value;

                WebClient web2 = new WebClient();
                HtmlDocument doc2 = new HtmlDocument();
                // A new WebClient is made for each gallery page. The href is joined to url the
                // same way as every other relative path.
                doc2.Load(new MemoryStream(web2.DownloadData(url + path)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlNodeCollection rows3 = doc2.DocumentNode.SelectNodes("//div[@class='carousel-clip-region']/ul");
                // Title and info come from the listing section with the same index as the strip,
                // not from the gallery page. So every item from one gallery repeats the same title
                // and info.
                HtmlNodeCollection titles = secNodes[i].SelectNodes(".//h1[@class='social_title']/a");
                HtmlNodeCollection thumbs = rows3[0].SelectNodes(".//li/a/img");
                // Thumbnails (li/a/img) and anchors (li/a) are paired by position j. If an anchor
                // in the carousel has no img, the two lists fall out of step, and later thumbnails
                // get the next anchor's href.
                HtmlNodeCollection links3 = rows3[0].SelectNodes(".//li/a");
                HtmlNodeCollection infos = secNodes[i].SelectNodes(".//p[@class='social_texto']");

                // One item per thumbnail. For example, two strips whose galleries hold 5 and 3
                // thumbnails give 8 items. The first 5 carry section 0's title and info, and the
                // last 3 carry section 1's.
                for (int j = 0; j < thumbs.Count; j++) {
                    sb.AppendFormat("<item type={0}{1}{0}>", comillas, type);
                    sb.AppendFormat("<thumb>{0}{1}</thumb>", url, thumbs[j].Attributes["src"].Value);
                    sb.AppendFormat("<path>{0}{1}</path>", url, links3[j].Attributes["href"].Value);
                    sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                    sb.AppendFormat("<info><![CDATA[{0}]]></info>", infos[0].InnerHtml);
                    sb.Append("</item>");
                }
            }

            sb.Append("</component>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds a one-item RSS channel for a single news detail page chosen by the caller, with
        /// the same steps as GastronomiaDetalle. It reads the "noticias" div and its
        /// "noticias_subtitle" heading instead.
        /// </summary>
        private static string NoticiaDetalle(string pageName) {
            Uri pageUri = PageUri(pageName);
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(pageUri)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Noticias - Detalle</title> ");
            sb.AppendFormat(@"<link>{0}</link>", pageUri.AbsoluteUri);
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            sb.Append(@"<item>");
            // Only the first "noticias" div is used. Its first subtitle heading, all its
            // paragraphs and all its images feed the single item, so the page must contain at
            // least one of each.
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='noticias']");

            HtmlNodeCollection titles = rows[0].SelectNodes(".//h1[@class='noticias_subtitle']");
            sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);

            HtmlNodeCollection descriptions = rows[0].SelectNodes(".//p");
            StringBuilder sb2 = new StringBuilder();
            for (int j = 0; j < descriptions.Count; j++) {
                sb2.AppendFormat("<p>{0}</p>", descriptions[j].InnerHtml);
            }
            sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb2.ToString());

            HtmlNodeCollection images = rows[0].SelectNodes(".//img");
            for (int k = 0; k < images.Count; k++) {
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, images[k].Attributes["src"].Value);
                sb.Append(@"</image>");
            }
            sb.Append(@"</item>");

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS channel of agenda events for one month, taken from a static page under
        /// "agenda_doc/". Each event list entry becomes an item with its title and text.
        /// </summary>
        private static string AgendaEventos() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();

            // January's page is the fallback for every month value the switch below does not
            // match.
            string ws_Agenda_xml = @"enero.htm";

            // Capturamos el mes
            string ws_Agenda_mes = HttpContext.Current.Request.QueryString["mes"];
            // The month parameter goes through Convert.ToInt16. A missing or empty parameter keeps
            // the default page. Non-numeric text throws FormatException, and a value
            // outside the Int16 range throws OverflowException. Values 7 to 12 pass this check but
            // match no case below, so they also keep the January page.
            if (!String.IsNullOrEmpty(ws_Agenda_mes) && Convert.ToInt16(ws_Agenda_mes) > 0 && Convert.ToInt16(ws_Agenda_mes) < 13) {
                // The switch compares the raw query text, not the parsed number. For example, " 2"
                // parses as 2 and passes the range check but matches no case, so it keeps
                // "enero.htm". Only the exact strings "1" to "6" change the page.
                switch (ws_Agenda_mes) {
                    case "1":
                        ws_Agenda_xml = "enero.htm";
                        break;
                    case "2":
                        ws_Agenda_xml = "febrero.htm";
                        break;
                    case "3":
                        ws_Agenda_xml = "marzo.htm";
                        break;
                    case "4":
                        ws_Agenda_xml = "abril.htm";
                        break;
                    case "5":
                        ws_Agenda_xml = "mayo.htm";
                        break;
                    case "6":
                        ws_Agenda_xml = "junio.htm";
                        break;
                }
            }

            // The chosen file name is joined to url under "agenda_doc/", and the same relative
            // path is reused for the channel link below.
            doc.Load(new MemoryStream(web.DownloadData(url + "agenda_doc/" + ws_Agenda_xml)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.AppendFormat(@"<title>Agenda - Eventos</title>");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, "agenda_doc/" + ws_Agenda_xml);
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            // Each dl directly inside a ul/li becomes one item, from the first dt with class
            // "title" and the first dd with class "texto". Every such dl must contain both, and a
            // page with no match makes SelectNodes return null before the loop.
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//ul/li/dl");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection links2 = rows[i].SelectNodes(".//dt[@class='title']");
                sb.AppendFormat("<title>{0}</title>", links2[0].InnerText);

                HtmlNodeCollection descriptions = rows[i].SelectNodes(".//dd[@class='texto']");
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", descriptions[0].InnerHtml);

                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        // Noticias - Recomendado
        private static string NoticiasRecomendados() {
            // Builds an RSS channel of recommended news from the news listing page that Noticias
            // also reads, but it selects the "nota-inf_ul" entries. Each entry becomes an item
            // with a link, a thumbnail, a title and a text.
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "noticias_all.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Noticias - Recomendados</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"noticias_all.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            // Only dl elements directly under li children of the "nota-inf_ul" list count as
            // entries. Each must hold a dt/a with an img inside it, a "nota-inf_subtitle" link and
            // a "nota-inf_texto" block.
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//ul[@class='nota-inf_ul']/li/dl");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                // The first dt anchor supplies both the item link and, through the img nested
                // inside it, the item image. So the image element is written before the title
                // within each item.
                HtmlNodeCollection links = rows[i].SelectNodes(".//dt/a");
                sb.AppendFormat("<link>{0}{1}</link>", url, links[0].Attributes["href"].Value);
                HtmlNodeCollection thumbs = links[0].SelectNodes(".//img");
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
                sb.Append(@"</image>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//dd[@class='nota-inf_subtitle']/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                HtmlNodeCollection descriptions = rows[i].SelectNodes(".//dd[@class='nota-inf_texto']");
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", descriptions[0].InnerHtml);

                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS calendar for one month from the agenda page the "mes" parameter selects.
        /// It emits one item per day cell. For cells that link to a day page, it also downloads
        /// that page and copies its date heading, its event list and the link's thumbnail.
        /// </summary>
        private static string Agenda() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();

            // "agenda.php" is both the month 1 page and the fallback, so months 1 and 7 to 12, as
            // well as unmatched text, produce the same feed.
            string ws_Agenda_xml = @"agenda.php";

            // Capturamos el mes
            string ws_Agenda_mes = HttpContext.Current.Request.QueryString["mes"];
            // Same month rule as AgendaEventos. A missing or empty value gives the default page, and
            // non-numeric text throws. Values 7 to 12, and padded forms such as "01", keep
            // "agenda.php".
            if (!String.IsNullOrEmpty(ws_Agenda_mes) && Convert.ToInt16(ws_Agenda_mes) > 0 && Convert.ToInt16(ws_Agenda_mes) < 13) {
                switch (ws_Agenda_mes) {
                    case "1":
                        ws_Agenda_xml = "agenda.php";
                        break;
                    case "2":
                        ws_Agenda_xml = "agenda-febrero.php";
                        break;
                    case "3":
                        ws_Agenda_xml = "agenda-marzo.php";
                        break;
                    case "4":
                        ws_Agenda_xml = "agenda-abril.php";
                        break;
                    case "5":
                        ws_Agenda_xml = "agenda-mayo.php";
                        break;
                    case "6":
                        ws_Agenda_xml = "agenda-junio.php";
                        break;
                }
            }

            // The selected page is joined to url and loaded once. Each linked day page is loaded
            // separately inside the loop, so a month with 31 linked days costs 32 downloads.
            doc.Load(new MemoryStream(web.DownloadData(url + ws_Agenda_xml)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            // The channel title comes from the page's first h2 in "a-contenido", not from a fixed
            // string, so it follows whatever heading the month page shows.
            HtmlNodeCollection titles = doc.DocumentNode.SelectNodes("//div[@id='a-contenido']/h2");
            sb.AppendFormat(@"<title>{0}</title>", titles[0].InnerText);
            sb.AppendFormat(@"<link>{0}{1}</link>", url, ws_Agenda_xml);
            sb.Append(@"<description>Agenda</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            // Each td with class "days" becomes an item, including blank cells. The item count
            // therefore equals the number of day cells in the grid. For example, 35 cells with 31
            // linked days give 31 full items and 4 placeholder items.
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//table/tr/td[@class='days']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection links = rows[i].SelectNodes(".//a");

                // La galería no tiene nada, x eso lo siguiente, x q ahi se "rompe" (xq recibiria un nulo) y da error
                if (links != null) {
                    // Only the cell's first anchor is used, and it must carry a title attribute. A
                    // missing title attribute makes the indexer return null, and the Value read
                    // throws.
                    sb.AppendFormat(@"<title>{0}</title>", links[0].Attributes["title"].Value);
                    sb.AppendFormat(@"<link>{0}{1}</link>", url, links[0].Attributes["href"].Value);

                    HtmlAgilityPack.HtmlDocument doc2 = new HtmlAgilityPack.HtmlDocument();
                    // Reuses the same WebClient as the month page. The calls run one after
                    // another, so no two downloads overlap on it.
                    doc2.Load(new MemoryStream(web.DownloadData(url + links[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                    HtmlAgilityPack.HtmlNodeCollection node = doc2.DocumentNode.SelectNodes("//div[@id='box-a']");

                    HtmlAgilityPack.HtmlNodeCollection titleNode = node[0].SelectNodes(".//h2");
                    // The first h2 inside the day page's "box-a" div goes into a custom fecha
                    // element. The page must contain that div and at least one h2 inside it.
                    sb.AppendFormat(@"<fecha>{0}</fecha>", titleNode[0].InnerText);

                    HtmlAgilityPack.HtmlNodeCollection descriptions = node[0].SelectNodes(".//dd[@class='texto']");
                    // Event names (dt title) and event texts (dd texto) are collected separately
                    // and paired by index below. The loop count comes from the texts, so there
                    // must be at least as many names as texts.
                    HtmlAgilityPack.HtmlNodeCollection descriptions2 = node[0].SelectNodes(".//dt[@class='title']");

                    StringBuilder sb2 = new StringBuilder();
                    // Each pair becomes "<p><strong>name</strong><br />text</p>". For example, two
                    // events give two such paragraphs in one CDATA description.
                    for (int j = 0; j < descriptions.Count; j++) {
                        sb2.AppendFormat(@"<p><strong>{0}</strong><br />", descriptions2[j].InnerText);
                        sb2.AppendFormat(@"{0}</p>", descriptions[j].InnerHtml);
                    }

                    sb.AppendFormat(@"<description><![CDATA[{0}]]></description>", sb2.ToString());

                    // The image is looked for inside the calendar cell's link, not on the day
                    // page. A link without an img simply omits the image element.
                    HtmlAgilityPack.HtmlNodeCollection images = links[0].SelectNodes(".//img");

                    if (images != null) {
                        sb.Append(@"<image>");
                        sb.AppendFormat("<url>{0}{1}</url>", url, images[0].Attributes["src"].Value);
                        sb.AppendFormat(@"<link>{0}{1}</link>", url, links[0].Attributes["href"].Value);
                        sb.Append(@"</image>");
                    }
                } else {
                    // Trimmed text that is empty, or exactly the entity text "&nbsp;", becomes
                    // "Empty". Otherwise the untrimmed cell text, such as a bare day number,
                    // becomes the title.
                    string titulo = rows[i].InnerText.Trim().Equals(String.Empty) || rows[i].InnerText.Trim().Equals("&nbsp;") ? "Empty" : rows[i].InnerText;
                    sb.AppendFormat(@"<title>{0}</title>", titulo);
                    sb.Append(@"<description>Empty</description>");
                }
                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds a "component" document of the week's top galleries. Each iframe inside the
        /// "imagen_grande" div points to a gallery page, and each reachable gallery becomes one
        /// item of type "galeria" with one image entry per thumbnail.
        /// </summary>
        private static string SocialesTopSemana() {
            char comillas = '"';

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<?xml version={0}1.0{0} encoding={0}utf-8{0} ?>", comillas);
            sb.Append("<component>");
            sb.Append("<thumb_width>140</thumb_width>");
            sb.Append("<thumb_height>140</thumb_height>");

            // The page is fixed here and does not depend on any tag, unlike SocialCustomXML, which
            // can also start from this page.
            string page = "social_top_all.php";

            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + page)), Encoding.GetEncoding("ISO-8859-1"));

            string type = "galeria";

            // Every iframe matching this path is treated as a gallery, and its src is joined to
            // url as a relative path.
            HtmlNodeCollection col = doc.DocumentNode.SelectNodes("//div[@id='imagen_grande']/iframe");
            for (int i = 0; i < col.Count; i++) {
                string path = col[i].Attributes["src"].Value;

                WebClient web2 = new WebClient();
                HtmlDocument doc2 = new HtmlDocument();
                // Only the download and parse are guarded. A gallery that fails to load is skipped
                // before its item tag opens, so the output never holds a half-written item. Errors
                // in the node lookups after this block are not caught.
                try {
                    doc2.Load(new MemoryStream(web2.DownloadData(url + path)), Encoding.GetEncoding("ISO-8859-1"));
                } catch {
                    continue;
                }

                // The title and info lookups start with ".//" on the document node, so they search
                // the whole gallery page. The first match of each is used.
                sb.AppendFormat("<item type={0}{1}{0}>", comillas, type);
                HtmlNodeCollection titles = doc2.DocumentNode.SelectNodes(".//h1[@class='social_title_top']/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                HtmlNodeCollection infos = doc2.DocumentNode.SelectNodes(".//p[@class='social_texto_top']");
                sb.AppendFormat("<info><![CDATA[{0}]]></info>", infos[0].InnerHtml);

                // Every li/a/img anywhere in the gallery page counts as a thumbnail, and each
                // produces one image entry inside the same item.
                HtmlNodeCollection thumbs = doc2.DocumentNode.SelectNodes(".//li/a/img");

                for (int j = 0; j < thumbs.Count; j++) {
                    sb.Append(@"<image>");
                    sb.AppendFormat("<thumb>{0}{1}</thumb>", url, thumbs[j].Attributes["src"].Value);
                    // The large image path is derived by text replacement in the thumbnail src.
                    // For example, "fotos/chica/01.jpg" becomes "fotos/grande/01.jpg". Replace is
                    // case-sensitive and changes every occurrence, so "chica" anywhere else in the
                    // path is replaced too.
                    string thumbFormat = thumbs[j].Attributes["src"].Value.Replace("chica", "grande");
                    sb.AppendFormat("<path>{0}{1}</path>", url, thumbFormat);
                    sb.Append(@"</image>");
                }
                sb.Append("</item>");
            }

            sb.Append("</component>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS channel of night-time social coverage. Each "secc_social" section on the
        /// page becomes one item with its heading link, its text, and one image element for each
        /// photo link.
        /// </summary>
        private static string SocialesCoberturaNoche() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "social_noche.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Sociales - Cobertura Noche</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"social_noche.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            // Every div with id "secc_social" is taken, even though the id repeats. Each must
            // contain an h1/a heading, a "social_texto" paragraph and at least one ul/li/a photo
            // link with an img.
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='secc_social']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//h1/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlNodeCollection descriptions = rows[i].SelectNodes(".//p[@class='social_texto']");
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", descriptions[0].InnerHtml);

                // Each photo link adds its own image element. The element pairs the first img
                // inside the link with the link's href, so one item can hold many image elements.
                HtmlNodeCollection links = rows[i].SelectNodes(".//ul/li/a");

                for (int j = 0; j < links.Count; j++) {
                    sb.Append(@"<image>");

                    HtmlNodeCollection thumbs = links[j].SelectNodes(".//img");
                    sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);

                    sb.AppendFormat(@"<link>{0}{1}</link>", url, links[j].Attributes["href"].Value);
                    sb.Append(@"</image>");
                }

                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the daytime counterpart of SocialesCoberturaNoche from "social_dia.php". Only the
        /// page and channel title differ, with the same section, text and per-photo image layout.
        /// </summary>
        private static string SocialesCoberturaPlaya() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "social_dia.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Sociales - Cobertura playa</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"social_dia.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='secc_social']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//h1/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlNodeCollection descriptions = rows[i].SelectNodes(".//p[@class='social_texto']");
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", descriptions[0].InnerHtml);

                // As in the night feed, each ul/li/a link must contain an img. Every link yields
                // one image element holding its thumbnail and target.
                HtmlNodeCollection links = rows[i].SelectNodes(".//ul/li/a");

                for (int j = 0; j < links.Count; j++) {
                    sb.Append(@"<image>");

                    HtmlNodeCollection thumbs = links[j].SelectNodes(".//img");
                    sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);

                    sb.AppendFormat(@"<link>{0}{1}</link>", url, links[j].Attributes["href"].Value);
                    sb.Append(@"</image>");
                }

                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS channel for the tennis clinic pages. Each "deportes_all" entry on the
        /// listing gives the title and link. The linked detail page is then downloaded for the
        /// first picture and all "deportes_texto" paragraphs, so n entries cost n+1 downloads.
        /// </summary>
        private static string DeportesClinicaTenis() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "clinicas_tenis.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Deportes - Clínica de Tenis</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"clinicas_tenis.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            // Each entry block must hold an h2/a. That anchor's href is used both as the item link
            // and as the detail page to fetch.
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//h2/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlAgilityPack.HtmlDocument doc2 = new HtmlAgilityPack.HtmlDocument();
                // The detail page is loaded through the same WebClient, one entry after another.
                // The href is joined to url without URI resolution.
                doc2.Load(new MemoryStream(web.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlAgilityPack.HtmlNodeCollection node = doc2.DocumentNode.SelectNodes("//div[@id='deportes']");

                // Only the first img in the detail page's "deportes" div is used, and one must
                // exist. DeportesKarts is the builder in this group that checks for a missing
                // picture.
                HtmlNodeCollection thumbs = node[0].SelectNodes(".//img");
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
                sb.Append(@"</image>");

                // All text paragraphs are wrapped in p tags and joined into one CDATA description,
                // after the image element.
                HtmlNodeCollection descriptions = node[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder sb2 = new StringBuilder();
                for (int j = 0; j < descriptions.Count; j++) {
                    sb2.AppendFormat("<p>{0}</p>", descriptions[j].InnerHtml);
                }

                sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb2.ToString());
                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the karting channel with the same listing-then-detail steps as the other sports
        /// builders, from "karts.php". It omits the image element when the detail page has no
        /// picture.
        /// </summary>
        private static string DeportesKarts() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "karts.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Deportes Karts</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"karts.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//h2/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlAgilityPack.HtmlDocument doc2 = new HtmlAgilityPack.HtmlDocument();
                doc2.Load(new MemoryStream(web.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlAgilityPack.HtmlNodeCollection node = doc2.DocumentNode.SelectNodes("//div[@id='deportes']");

                // La galería no tiene nada, x eso lo siguiente, x q ahi se "rompe" (xq recibiria un nulo) y da error
                HtmlNodeCollection thumbs = node[0].SelectNodes(".//img");
                // With no picture, the item holds only title, link and description. The
                // description paragraphs are still read below.
                if (thumbs != null) {
                    sb.Append(@"<image>");
                    sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
                    sb.Append(@"</image>");
                }

                HtmlNodeCollection descriptions = node[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder sb2 = new StringBuilder();
                for (int j = 0; j < descriptions.Count; j++) {
                    sb2.AppendFormat("<p>{0}</p>", descriptions[j].InnerHtml);
                }

                sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb2.ToString());
                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the surf channel with the same listing-then-detail steps as DeportesClinicaTenis,
        /// from "surf.php". It needs a picture on every detail page.
        /// </summary>
        private static string DeportesSurf() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "surf.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Deportes Surf</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"surf.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//h2/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlAgilityPack.HtmlDocument doc2 = new HtmlAgilityPack.HtmlDocument();
                doc2.Load(new MemoryStream(web.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlAgilityPack.HtmlNodeCollection node = doc2.DocumentNode.SelectNodes("//div[@id='deportes']");

                HtmlNodeCollection thumbs = node[0].SelectNodes(".//img");
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
                sb.Append(@"</image>");

                HtmlNodeCollection descriptions = node[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder sb2 = new StringBuilder();
                for (int j = 0; j < descriptions.Count; j++) {
                    sb2.AppendFormat("<p>{0}</p>", descriptions[j].InnerHtml);
                }

                sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb2.ToString());
                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the channel for the "asialiga" listing with the same listing-then-detail steps as
        /// the other sports builders. It needs a picture on every detail page.
        /// </summary>
        private static string DeportesAsiaLiga() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "asialiga.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Deportes Asialiga</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"asialiga.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//h2/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlAgilityPack.HtmlDocument doc2 = new HtmlAgilityPack.HtmlDocument();
                doc2.Load(new MemoryStream(web.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlAgilityPack.HtmlNodeCollection node = doc2.DocumentNode.SelectNodes("//div[@id='deportes']");

                HtmlNodeCollection thumbs = node[0].SelectNodes(".//img");
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
                sb.Append(@"</image>");

                HtmlNodeCollection descriptions = node[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder sb2 = new StringBuilder();
                for (int j = 0; j < descriptions.Count; j++) {
                    sb2.AppendFormat("<p>{0}</p>", descriptions[j].InnerHtml);
                }

                sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb2.ToString());
                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the general sports channel from "deportes_all.php" with the shared sports steps.
        /// It makes one detail download per entry, uses the detail page's first picture, and joins
        /// all its "deportes_texto" paragraphs.
        /// </summary>
        private static string Deportes() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "deportes_all.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Deportes</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"deportes_all.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//h2/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlAgilityPack.HtmlDocument doc2 = new HtmlAgilityPack.HtmlDocument();
                doc2.Load(new MemoryStream(web.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlAgilityPack.HtmlNodeCollection node = doc2.DocumentNode.SelectNodes("//div[@id='deportes']");

                HtmlNodeCollection thumbs = node[0].SelectNodes(".//img");
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
                sb.Append(@"</image>");

                HtmlNodeCollection descriptions = node[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder sb2 = new StringBuilder();
                for (int j = 0; j < descriptions.Count; j++) {
                    sb2.AppendFormat("<p>{0}</p>", descriptions[j].InnerHtml);
                }

                sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb2.ToString());
                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS channel from the news listing page alone, with no detail downloads. Each
        /// "noticias_all" block gives its h2 link as title and link and its first
        /// "noticias_all_texto" paragraph as description.
        /// </summary>
        private static string Noticias() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "noticias_all.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Noticias</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"noticias_all.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            // Every block must contain an h2/a and a "noticias_all_texto" paragraph, and only the
            // first of each is used.
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@id='noticias_all']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//h2/a");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlNodeCollection descriptions = rows[i].SelectNodes(".//p[@class='noticias_all_texto']");
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", descriptions[0].InnerHtml);
                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS channel of restaurants from the restaurant guide page. Each "camino" block
        /// becomes an item with a title, a custom tipo element, all its "texto" paragraphs and an
        /// optional first picture.
        /// </summary>
        private static string GastronomiaGuiaRestaurantes() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "guia_restaurantes.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Gastronomía - Guía de restaurantes</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"guia_restaurantes.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@class='camino']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//p[@class='titulo']");
                sb.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                HtmlNodeCollection tipos = rows[i].SelectNodes(".//p[@class='tipo']");
                // The type text goes into a custom tipo element. As InnerText, its markup is
                // dropped but its entities stay for ReplaceCharacters to convert.
                sb.AppendFormat("<tipo>{0}</tipo>", tipos[0].InnerText);

                HtmlNodeCollection descriptions = rows[i].SelectNodes(".//p[@class='texto']");
                StringBuilder sb2 = new StringBuilder();
                for (int j = 0; j < descriptions.Count; j++) {
                    sb2.AppendFormat("<p>{0}</p>", descriptions[j].InnerHtml);
                }
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb2.ToString());

                HtmlNodeCollection thumbs = rows[i].SelectNodes(".//img");
                // Blocks without any img simply have no image element. Title, tipo and at least
                // one texto paragraph are still required.
                if (thumbs != null) {
                    sb.Append(@"<image>");
                    sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
                    sb.Append(@"</image>");
                }

                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS channel of roadside places from "en_el_camino.php". It uses the same
        /// "camino" blocks as the restaurant guide but adds a "leer_mas" link, keeps markup in
        /// title and tipo, and takes only the first text paragraph.
        /// </summary>
        private static string GastronomiaEnElCamino() {
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + "en_el_camino.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Gastronomía - En el camino</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, @"en_el_camino.php");
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//div[@class='camino']");
            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection titles = rows[i].SelectNodes(".//p[@class='titulo']");
                // Unlike the guide, the title keeps its inner markup inside CDATA, and the tipo
                // element below does the same.
                sb.AppendFormat("<title><![CDATA[{0}]]></title>", titles[0].InnerHtml);

                HtmlNodeCollection links = rows[i].SelectNodes(".//p[@class='leer_mas']/a");
                sb.AppendFormat(@"<link>{0}{1}</link>", url, links[0].Attributes["href"].Value);

                HtmlNodeCollection tipos = rows[i].SelectNodes(".//p[@class='tipo']");
                sb.AppendFormat("<tipo><![CDATA[{0}]]></tipo>", tipos[0].InnerHtml);

                HtmlNodeCollection descriptions = rows[i].SelectNodes(".//p[@class='texto']");
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", descriptions[0].InnerHtml);

                // The picture must sit inside an anchor. A block whose a/img path finds nothing
                // has no guard here, unlike the guide's optional picture.
                HtmlNodeCollection thumbs = rows[i].SelectNodes(".//a/img");
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
                sb.Append(@"</image>");
                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS channel for the weekly recommendation. It reads the home page's first
        /// central link to find the recommendation page and writes that page as the first item. It
        /// then follows every "nota-inf" entry on that page to its own page and writes one more
        /// item for each.
        /// </summary>
        private static string GastronomiaRecomendado() {
            string page = "http://www.summerportal.example/index.php";
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(page)), Encoding.GetEncoding("ISO-8859-1"));

            HtmlAgilityPack.HtmlNodeCollection core = doc.DocumentNode.SelectNodes("//ul[@class='central_ul']");

            // The first li/dl/dt/a in the first "central_ul" list decides which page counts as
            // this week's recommendation. The same path is also the channel link.
            HtmlNodeCollection rows = core[0].SelectNodes(".//li/dl/dt/a");
            string path = rows[0].Attributes["href"].Value;

            WebClient web2 = new WebClient();
            HtmlAgilityPack.HtmlDocument doc2 = new HtmlAgilityPack.HtmlDocument();
            // A second WebClient loads the recommendation page, and the same client later loads
            // every related page in turn.
            doc2.Load(new MemoryStream(web2.DownloadData(url + path)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Gastronomía - Recomendado de la semana</title> ");
            sb.AppendFormat(@"<link>{0}{1}</link>", url, path);
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            HtmlNodeCollection rows2 = doc2.DocumentNode.SelectNodes("//div[@id='recomendado']");

            HtmlNodeCollection titles = rows2[0].SelectNodes(".//h1");
            HtmlNodeCollection descriptions = rows2[0].SelectNodes(".//p");

            sb.Append(@"<item>");
            sb.AppendFormat("<title><![CDATA[{0}]]></title>", titles[0].InnerHtml);
            sb.AppendFormat(@"<link>{0}{1}</link>", url, path);
            StringBuilder sb2 = new StringBuilder();
            // Starts at index 1, so the block's first paragraph is left out. For example, four
            // paragraphs produce only the second, third and fourth in the description.
            for (int j = 1; j < descriptions.Count; j++) {
                sb2.AppendFormat("<p>{0}</p>", descriptions[j].InnerHtml);
            }
            sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb2.ToString());
            HtmlNodeCollection thumbs = rows2[0].SelectNodes(".//img");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
            sb.Append(@"</image>");
            sb.Append(@"</item>");

            // Each li in the "nota-inf_ul" list is a candidate related page. Entries whose dl has
            // no dd are skipped without a download.
            HtmlNodeCollection lis = doc2.DocumentNode.SelectNodes("//ul[@class='nota-inf_ul']/li");
            for (int i = 0; i < lis.Count; i++) {
                HtmlNodeCollection divs = lis[i].SelectNodes(".//dl[@class='nota-inf_dl']/dd");
                if (divs != null) {
                    HtmlNodeCollection elementsA = divs[0].SelectNodes(".//a");

                    // Para cada división, hacemos el llamado a cada uno de los pedazos de cocina
                    HtmlDocument doc3 = new HtmlDocument();
                    // The first anchor in the first dd gives the related page. That page is loaded
                    // and read from its own "recomendado" block, like the main page.
                    doc3.Load(new MemoryStream(web2.DownloadData(url + elementsA[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                    HtmlNodeCollection rows3 = doc3.DocumentNode.SelectNodes("//div[@id='recomendado']");

                    HtmlNodeCollection titles2 = rows3[0].SelectNodes(".//h1");
                    HtmlNodeCollection descriptions2 = rows3[0].SelectNodes(".//p");

                    sb.Append(@"<item>");
                    sb.AppendFormat("<title><![CDATA[{0}]]></title>", titles2[0].InnerHtml);
                    sb.AppendFormat(@"<link>{0}{1}</link>", url, elementsA[0].Attributes["href"].Value);
                    
                    HtmlNodeCollection thumbs2 = lis[i].SelectNodes(".//dl[@class='nota-inf_dl']/dt/a/img");
                    // The thumb value is the listing thumbnail's src copied as it stands, without
                    // url in front, unlike the image url below it.
                    sb.AppendFormat("<thumb>{0}</thumb>", thumbs2[0].Attributes["src"].Value);

                    StringBuilder sb3 = new StringBuilder();
                    // The same skip rule as the main item: the related page's first paragraph is
                    // dropped and the rest are wrapped in p tags.
                    for (int t = 1; t < descriptions2.Count; t++) {
                        sb3.AppendFormat("<p>{0}</p>", descriptions2[t].InnerHtml);
                    }
                    sb.AppendFormat("<description><![CDATA[{0}]]></description>", sb3.ToString());

                    HtmlNodeCollection thumbs3 = rows3[0].SelectNodes(".//img");
                    sb.Append(@"<image>");
                    sb.AppendFormat("<url>{0}{1}</url>", url, thumbs3[0].Attributes["src"].Value);
                    sb.Append(@"</image>");
                    sb.Append(@"</item>");
                }
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds a two-item RSS channel from the sea report box on the home page. The first font
        /// element gives the "Fecha" item, and the second gives the "Estado del mar" item. The
        /// channel has no logo image.
        /// </summary>
        private static string HomeMar() {
            string page = "http://www.summerportal.example/index.php";
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(page)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Home - Mar</title> ");
            sb.AppendFormat(@"<link>{0}</link>", page);
            sb.Append(@"<description>xxx</description>");

            HtmlAgilityPack.HtmlNodeCollection core = doc.DocumentNode.SelectNodes("//div[@id='secc_rep_mar']");

            // Only p/font nodes inside the first "secc_rep_mar" div count, and at least two must
            // exist, because the code reads indexes 0 and 1 by position.
            HtmlNodeCollection font = core[0].SelectNodes(".//p/font");

            sb.Append(@"<item>");
            sb.AppendFormat("<description><![CDATA[{0}]]></description>", font[0].InnerHtml);
            sb.Append("<title>Fecha</title>");
            sb.Append(@"</item>");

            sb.Append(@"<item>");
            sb.AppendFormat("<description><![CDATA[{0}]]></description>", font[1].InnerHtml);
            sb.Append("<title>Estado del mar</title>");
            sb.Append(@"</item>");

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds a three-item weather channel from an external widget page: today, current
        /// conditions and the weekend. Its picture addresses come from that page as they stand, so
        /// none of them is joined to url.
        /// </summary>
        private static string HomeClima() {
            string page = "http://www.meteored.pe/getwid/YOUR_WIDGET_ID";
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            // This is the only builder that downloads from a host other than url, and it reads the
            // widget with the same ISO-8859-1 setting.
            doc.Load(new MemoryStream(web.DownloadData(page)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Home - Clima</title> ");
            sb.AppendFormat(@"<link>{0}</link>", page);
            sb.Append(@"<description>xxx</description>");

            HtmlAgilityPack.HtmlNodeCollection core = doc.DocumentNode.SelectNodes("//table[@id='tablawid']");

            // The widget's nested tables are taken in document order. Index 0 feeds the today item
            // and index 1 feeds the two items that follow, so at least two nested tables are
            // needed.
            HtmlNodeCollection tables = core[0].SelectNodes(".//tr/td/table");
            HtmlNodeCollection boldTitles = tables[0].SelectNodes(".//tr/td/b/font");
            HtmlNodeCollection normalTitles = tables[0].SelectNodes(".//tr/td/font");

            // Hoy
            sb.Append(@"<item>");
            sb.Append("<title>Hoy</title>");
            // The description joins the first bold value and the first plain value with a slash.
            // For example, "28" and "19" give "28/19".
            sb.AppendFormat("<description>{0}/{1}</description>", boldTitles[0].InnerText, normalTitles[0].InnerText);
            HtmlNodeCollection images = tables[0].SelectNodes(".//tr/td/img");
            sb.Append(@"<image>");
            // The src is written without url in front, since the widget's image address is used as
            // given.
            sb.AppendFormat("<url>{0}</url>", images[0].Attributes["src"].Value);
            sb.Append(@"</image>");
            sb.Append(@"</item>");

            // Condiciones actuales
            HtmlNodeCollection rows = tables[1].SelectNodes(".//tr/td");
            // From the second table's cells, the first cell's text becomes the title and the
            // second cell's markup the description.
            sb.Append(@"<item>");
            sb.AppendFormat("<title>{0}</title>", rows[0].InnerText);
            sb.AppendFormat("<description><![CDATA[{0}]]></description>", rows[1].InnerHtml);
            // This images list is reassigned here and reused for the weekend item. So the second
            // table must hold at least two images, with the current-conditions picture first.
            images = tables[1].SelectNodes(".//tr/td/img");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}</url>", images[0].Attributes["src"].Value);
            sb.Append(@"</image>");
            sb.Append(@"</item>");

            // El fin de semana será...
            rows = tables[1].SelectNodes(".//tr/table/tr/td");
            // The weekend cells come from a table sitting directly inside a tr of the second
            // table, which is a separate path from the current-conditions cells.
            sb.Append(@"<item>");
            sb.AppendFormat("<title>{0}</title>", rows[0].InnerText);
            sb.AppendFormat("<description><![CDATA[{0}]]></description>", rows[1].InnerHtml);
            sb.Append(@"<image>");
            // Reads the second image of the list taken at the current-conditions step, not an
            // image found in the weekend cells.
            sb.AppendFormat("<url>{0}</url>", images[1].Attributes["src"].Value);
            sb.Append(@"</image>");
            sb.Append(@"</item>");

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS channel of the short news items at the bottom of the home page, plus one
        /// final "ver más" item. Titles and texts are collected separately and paired by index.
        /// </summary>
        private static string HomeNewsBottom() {
            string page = "http://www.summerportal.example/index.php";
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            // Downloads url plus "index.php", while page serves only as the channel link. Both
            // name the home page.
            doc.Load(new MemoryStream(web.DownloadData(url + "index.php")), Encoding.GetEncoding("ISO-8859-1"));

            HtmlAgilityPack.HtmlNodeCollection titles = doc.DocumentNode.SelectNodes("//p[@class='varios_title']");
            // The loop below runs once per title and reads descriptions[i], so there must be at
            // least as many "varios_text" paragraphs as "varios_title" ones, in matching order.
            HtmlAgilityPack.HtmlNodeCollection descriptions = doc.DocumentNode.SelectNodes("//p[@class='varios_text']");

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Home - Noticias - Bottom</title> ");
            sb.AppendFormat(@"<link>{0}</link>", page);
            sb.Append(@"<description>Esto es sólo la previsualización de las noticias al pie del home</description>");

            for (int i = 0; i < titles.Count; i++) {
                // The path "a" selects only direct child anchors of the title paragraph, and the
                // first one supplies the item link.
                HtmlNodeCollection links = titles[i].SelectNodes("a");

                sb.Append(@"<item>");
                sb.AppendFormat("<title>{0}</title>", titles[i].InnerText);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, links[0].Attributes["href"].Value);
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", descriptions[i].InnerHtml);
                sb.Append(@"</item>");
            }

            // The first "ver_mas" paragraph adds a final item. Its text is the title, its child
            // link is the link, and its whole markup is the description.
            HtmlNodeCollection verMas = doc.DocumentNode.SelectNodes("//p[@class='ver_mas']");
            HtmlNodeCollection vmLink = verMas[0].SelectNodes("a");
            sb.Append(@"<item>");
            sb.AppendFormat("<title>{0}</title>", verMas[0].InnerText);
            sb.AppendFormat(@"<link>{0}{1}</link>", url, vmLink[0].Attributes["href"].Value);
            sb.AppendFormat("<description><![CDATA[{0}]]></description>", verMas[0].InnerHtml);
            sb.Append(@"</item>");

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS channel from the home page's central list. Each link in the first
        /// "central_ul" becomes an item with a heading title, a text description and the picture
        /// inside the link.
        /// </summary>
        private static string HomeCentral() {
            string page = "http://www.summerportal.example/index.php";
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(page)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Home Central</title> ");
            sb.AppendFormat(@"<link>{0}</link>", page);
            sb.Append(@"<description>xxx</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            HtmlNodeCollection core = doc.DocumentNode.SelectNodes("//ul[@class='central_ul']");

            // Anchors and li elements are collected separately and paired by index. The loop count
            // comes from the anchors, so each li must hold exactly one dl/dt/a, and no nested li
            // may shift the order.
            HtmlNodeCollection coreA = core[0].SelectNodes(".//li/dl/dt/a");
            HtmlNodeCollection rows = core[0].SelectNodes(".//li");
            for (int i = 0; i < coreA.Count; i++) {
                sb.Append(@"<item>");

                HtmlNodeCollection title = rows[i].SelectNodes(".//dl/dd[@class='central_sub-tit']");
                HtmlNodeCollection bold = title[0].SelectNodes(".//h3");
                HtmlNodeCollection normal = title[0].SelectNodes(".//h4");

                // The h4 part is optional. For example, h3 "Playa" with h4 "Norte" gives "Playa
                // Norte", while no h4 gives "Playa" followed by a trailing space.
                string titleNormal = (normal == null) ? "" : normal[0].InnerText;
                sb.AppendFormat("<title>{0} {1}</title>", bold[0].InnerText, titleNormal);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, coreA[i].Attributes["href"].Value);

                HtmlNodeCollection descriptions = rows[i].SelectNodes(".//dl/dd[@class='central_text']");
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", descriptions[0].InnerHtml);

                // The picture is searched inside the item's own anchor, and the same href is
                // repeated as the image link.
                HtmlNodeCollection images = coreA[i].SelectNodes(".//img");
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, images[0].Attributes["src"].Value);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, coreA[i].Attributes["href"].Value);
                sb.Append(@"</image>");

                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds an RSS preview of the home page's social photos. Each link in the first
        /// "social_fotos" list becomes an item whose title attribute serves as both title and
        /// description.
        /// </summary>
        private static string HomeSocial() {
            string page = url + @"index.php";
            WebClient web = new WebClient();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(new MemoryStream(web.DownloadData(url + @"index.php")), Encoding.GetEncoding("ISO-8859-1"));

            HtmlAgilityPack.HtmlNodeCollection core = doc.DocumentNode.SelectNodes("//ul[@class='social_fotos']");

            // Only links in the first "social_fotos" list are used, and each must carry title and
            // href attributes and contain an img.
            HtmlNodeCollection rows = core[0].SelectNodes(".//li/a");

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            sb.Append(@"<rss version=""2.0"">");
            sb.Append(@"<channel>");
            sb.Append(@"<title>Verano Cybeno - Sociales</title> ");
            sb.AppendFormat(@"<link>{0}</link>", page);
            sb.Append(@"<description>Esto es sólo la previsualización de las fotitos del home</description>");
            sb.Append(@"<image>");
            sb.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            sb.AppendFormat(@"<link>{0}</link>", url);
            sb.Append(@"</image>");

            for (int i = 0; i < rows.Count; i++) {
                sb.Append(@"<item>");
                // The title attribute is copied twice, as plain title text and inside CDATA as the
                // description, so both show the same words.
                sb.AppendFormat("<title>{0}</title>", rows[i].Attributes["title"].Value);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, rows[i].Attributes["href"].Value);
                sb.AppendFormat("<description><![CDATA[{0}]]></description>", rows[i].Attributes["title"].Value);
                HtmlNodeCollection thumbs = rows[i].SelectNodes(".//img");
                sb.Append(@"<image>");
                sb.AppendFormat("<url>{0}{1}</url>", url, thumbs[0].Attributes["src"].Value);
                sb.AppendFormat(@"<link>{0}{1}</link>", url, rows[i].Attributes["href"].Value);
                sb.Append(@"</image>");
                sb.Append(@"</item>");
            }

            sb.Append("</channel>");
            sb.Append("</rss>");
            return sb.ToString();
        }

        /// <summary>
        /// Rewrites a finished feed: named entities become literal characters, any remaining
        /// ampersand is escaped, and the Unicode replacement character becomes a space. The input
        /// builder is copied first and left unchanged.
        /// </summary>
        public static string ReplaceCharacters(StringBuilder sb) {
            StringBuilder newsb = new StringBuilder();
            // Copies the content into a new builder, so the Replace calls below act only on the
            // copy.
            newsb.Append(sb);
            newsb.Replace("&Aacute;", "Á");
            newsb.Replace("&aacute;", "á");
            newsb.Replace("&Eacute;", "É");
            newsb.Replace("&eacute;", "é");
            newsb.Replace("&Iacute;", "Í");
            newsb.Replace("&iacute;", "í");
            newsb.Replace("&Oacute;", "Ó");
            newsb.Replace("&oacute;", "ó");
            newsb.Replace("&Uacute;", "Ú");
            newsb.Replace("&uacute;", "ú");
            newsb.Replace("&Ntilde;", "Ñ");
            newsb.Replace("&ntilde;", "ñ");
            newsb.Replace("&ldquo;", "“");
            newsb.Replace("&rdquo;", "”");
            newsb.Replace("&ndash;", "-");
            // The non-breaking space entity becomes a space character. It must be handled before
            // the ampersand step, like every named entity here.
            newsb.Replace("&nbsp;", " ");
            newsb.Replace("&deg;", "°");
            newsb.Replace("&iexcl;", "¡");
            newsb.Replace("&iquest;", "¿");
            newsb.Replace("&acute;", "'");
            // This step must come after all named entities. Otherwise "&aacute;" would turn into
            // "&#38;aacute;" and show as literal text. Any entity not listed above, numeric ones
            // included, gets its ampersand escaped here. StringBuilder.Replace does not rescan the
            // text it inserts, so "&#38;" is not escaped twice.
            newsb.Replace("&", "&#38;");
            // Turns each Unicode replacement character, the mark a decoder leaves for bytes it
            // could not read, into a space in the final output.
            newsb.Replace("�", " ");
            return newsb.ToString();
        }

        #endregion
    }
}

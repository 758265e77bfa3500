using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RssFeed_WebApp.Tests {
    /// <summary>
    /// Starts the portal stand-in once, points every WebClient at it, and sends requests through
    /// Feed as ASP.NET would, with HttpContext.Current built from the query string.
    /// </summary>
    public static class Portal {
        static Portal() {
            string pages = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/portal");
            PortalProxy.Proxy proxy = new PortalProxy.Proxy(pages, 0);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", proxy.Port);
            // Mono reads the request prefixes from the configuration once, at the first request;
            // with HttpContext.Current set outside a host, that read fails.
            WebRequest.Create("http://www.summerportal.example/");
        }

        public static string Request(string query) {
            StringWriter writer = new StringWriter();
            HttpContext.Current = new HttpContext(new HttpRequest("Feed.ashx", "http://127.0.0.1:8080/Feed.ashx", query), new HttpResponse(writer));
            new Feed().ProcessRequest(HttpContext.Current);
            return writer.ToString();
        }

        public static XDocument Feed(string query) {
            return XDocument.Parse(Request(query));
        }

        public static XElement[] Items(string query) {
            return Feed(query).Descendants("item").ToArray();
        }
    }
}

using System.Web;

namespace RssFeed_WebApp {
    /// <summary>
    /// The handler ASP.NET calls for Feed.ashx. It writes the feed of the request's "tag" as XML.
    /// </summary>
    public class Feed : IHttpHandler {
        public void ProcessRequest(HttpContext context) {
            context.Response.ContentType = "text/xml";
            context.Response.Write(HtmlKnacker.DoWork(context.Request.QueryString["tag"]));
        }

        public bool IsReusable {
            get { return false; }
        }
    }
}

// Stand-in for the maker's web site, which cannot be had here: only the pages that the program's
// code fetches itself. It serves the news feed (news.rss beside it, for any language and product),
// a plain advertising page with the "advert_pg" meta, and online registration, which it always
// refuses, as a licence server that knows no key. Start: mono SiteStandIn.exe PORT
// (listens on 127.0.0.1:PORT); the program's App.config key SiteAddress points at it.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace SiteStandIn
{
    internal static class Program
    {
        private const string AdvertisingPage =
            "<html><head><meta name=\"advert_pg\" content=\"1\"><title>News</title></head>"
            + "<body><h1>Easy CR2 Converter</h1><p>Convert your raw photos in a few clicks.</p></body></html>";

        private static void Main(string[] args)
        {
            string prefix = string.Format("http://127.0.0.1:{0}/", int.Parse(args[0]));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // Addresses are /<language>/<page>, as Constants builds them.
                string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                string page = path.Length > 1 ? string.Join("/", path, 1, path.Length - 1) : string.Empty;
                Console.WriteLine("{0} {1}", context.Request.HttpMethod, context.Request.Url.PathAndQuery);

                if (page == "News/Feed")
                {
                    Reply(context, 200, "application/rss+xml", File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "news.rss")));
                }
                else if (page == "Home/AdvertisingPage")
                {
                    Reply(context, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(AdvertisingPage));
                }
                else if (page == "System/OnlineRegistration")
                {
                    // No registration is known here: the reply is no licence key.
                    Reply(context, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("Unknown e-mail or online code"));
                }
                else
                {
                    Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
                }
            }
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}

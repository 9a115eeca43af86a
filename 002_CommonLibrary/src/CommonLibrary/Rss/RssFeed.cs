using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;

namespace CommonLibrary.Rss
{
    /// <summary>
    /// An RSS 2.0 feed, downloaded and read when it is created.
    /// </summary>
    public class RssFeed
    {
        /// <summary>
        /// The feed's items in feed order; empty when the feed could not be got or read.
        /// </summary>
        public List<RssItem> Items { get; private set; }

        public RssFeed(string url)
        {
            Items = new List<RssItem>();
            try
            {
                XmlDocument document = new XmlDocument();
                using (WebClient client = new WebClient())
                {
                    // Read as bytes, so the XML declaration decides the encoding.
                    document.Load(new MemoryStream(client.DownloadData(url)));
                }

                foreach (XmlNode node in document.SelectNodes("/rss/channel/item"))
                {
                    RssItem item = new RssItem();
                    item.Title = GetText(node, "title");
                    item.Link = GetText(node, "link");
                    item.Description = GetText(node, "description");
                    DateTime date;
                    DateTime.TryParse(GetText(node, "pubDate"), out date);
                    item.Date = date;
                    Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex, Log.LogLevels.Warning);
                Items.Clear();
            }
        }

        private static string GetText(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child != null ? child.InnerText.Trim() : string.Empty;
        }
    }
}

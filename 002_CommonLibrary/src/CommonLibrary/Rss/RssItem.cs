using System;

namespace CommonLibrary.Rss
{
    /// <summary>
    /// One news item of an RSS feed.
    /// </summary>
    public class RssItem
    {
        public string Title { get; set; }

        public string Link { get; set; }

        public string Description { get; set; }

        public DateTime Date { get; set; }
    }
}

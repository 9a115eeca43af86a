/*
 * Shows an RSS feed as a stack of clickable panels inside a scrolling container. At run time the
 * constructor loads the feed, adds one placeholder item if the feed is empty, and creates one
 * panel per item, keeping the item in the panel's Tag. Paint reads the Tag back and draws date,
 * title and description on a tiled texture. While the mouse is over the panel it uses a yellow
 * texture and white text. Mouse move, mouse leave and focus loss all trigger a repaint, so the
 * highlight follows the pointer. A click opens the item's link only if it is an absolute http or
 * https address.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using CommonLibrary.Rss;
using CommonLibrary.Helpers;
using CommonLibrary.Properties;


namespace CommonLibrary.Components.Rss
{
    /// <summary>
    /// RSS READER control
    /// </summary>
    public partial class ucRssReader : UserControl
    {
        public ucRssReader()
        {
            InitializeComponent();

            #region Load Handler
            // The feed is fetched only outside the designer, so opening the control at design time
            // makes no network request.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                //RSS News
                RssFeed rssFeed = new RssFeed(UrlWithCulture.GetUrl(UrlWithCulture.UrlType.RSS));

                lblRss.Text = StringTranslator.Translate(lblRss.Text);

                //if no news today
                if (rssFeed.Items.Count <= 0)
                {
                    // An empty feed gets a single item that points to the home page, so the list
                    // never shows up blank.
                    RssItem rssItem = new RssItem();
                    rssItem.Title = "Mini Data Tools";
                    rssItem.Date = DateTime.Now;
                    rssItem.Link = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Home);
                    rssItem.Description = StringTranslator.Translate("No news today, perhaps the problem with the Internet.");
                    rssFeed.Items.Add(rssItem);
                }
                foreach (RssItem rssItem in rssFeed.Items)
                {
                    ucBufferedPanel pnlItem = new ucBufferedPanel();
                    // Each panel is docked to the top with a fixed height of 60, so the panels
                    // stack vertically and the container's AutoScroll takes over once they
                    // overflow.
                    pnlItem.Dock = DockStyle.Top;
                    pnlItem.Click += new EventHandler(pnlItem_Click);
                    // The paint and click handlers get the item back from Tag.
                    pnlItem.Tag = rssItem;
                    pnlItem.Height = 60;
                    pnlItem.Paint += new PaintEventHandler(pnlItem_Paint);
                    // All three events send the panel to pnlItem_Event, which invalidates it, so
                    // paint works out the hover state again.
                    pnlItem.MouseMove += new MouseEventHandler(pnlItem_Event);
                    pnlItem.MouseLeave += new EventHandler(pnlItem_Event);
                    pnlItem.LostFocus += new EventHandler(pnlItem_Event);
                    pnlItem.Cursor = Cursors.Hand;
                    pnlRssContainer.Controls.Add(pnlItem);
                }
            }
            #endregion
        }

        /// <summary>
        /// No hover flag is stored; a repaint is enough, because paint recomputes the state from
        /// the mouse position.
        /// </summary>
        private void pnlItem_Event(object sender, EventArgs e)
        {
            (sender as Control).Invalidate();
        }

        private void pnlItem_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            Brush titleBrush = Brushes.Black;
            Brush descscriptionBrush = Brushes.Gray;

            Rectangle r = new Rectangle(0, 0, c.Width, c.Height);
            TextureBrush fillBrush = new TextureBrush(Resources.paper_fibers_white, WrapMode.Tile);
            Font titleFont = new Font(Font.FontFamily, 8, FontStyle.Regular);

            // The screen mouse position is turned into panel coordinates and tested against the
            // clip rectangle; after a full invalidate that is the whole panel, so a point such as
            // (10,30) inside a 737x60 panel selects the highlighted colours.
            Point mp = c.PointToClient(MousePosition);
            if (e.ClipRectangle.Contains(mp))
            {
                titleBrush = Brushes.White;
                descscriptionBrush = Brushes.White;
                // The white texture brush is disposed before it is replaced, so only one brush is
                // left to free at the end.
                fillBrush.Dispose();
                fillBrush = new TextureBrush(Resources.paper_fibers_yellow, WrapMode.Tile);
            }


            RssItem rssItem = c.Tag as RssItem;
            if (rssItem != null)
            {
                // The title box is inset 5 pixels on the left, right and top and is 24 pixels
                // tall; a 737-wide panel gives a 727-wide box.
                Rectangle tr = new Rectangle(r.Left + 5, r.Top + 5, r.Width - 5 - 5, 24);

                StringFormat rs1 = new StringFormat();
                rs1.Trimming = StringTrimming.Word;

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                e.Graphics.FillRectangle(fillBrush, r);

                e.Graphics.DrawString(String.Format("{0}   {1}", rssItem.Date.ToLongDateString(), rssItem.Title), titleFont, titleBrush, tr, rs1);
                rs1.Dispose();

                // The description box starts 33 pixels down, below the title box, and keeps the
                // same side insets.
                Rectangle dr = new Rectangle(r.Left + 5, r.Top + 33, r.Width - 5 - 5, r.Height - 5 - 20);

                StringFormat rs = new StringFormat();
                rs.Trimming = StringTrimming.Word;
                // The description uses the same font as the title.
                e.Graphics.DrawString(rssItem.Description, titleFont, descscriptionBrush, dr, rs);
                rs.Dispose();
                // A silver line along the bottom edge and a WhiteSmoke line along the top edge
                // separate neighbouring panels.
                e.Graphics.DrawLine(Pens.Silver, r.Left, r.Top + r.Height - 1, r.Width, r.Top + r.Height - 1);
                e.Graphics.DrawLine(Pens.WhiteSmoke, r.Left, r.Top , r.Width, r.Top );
            }
            // The brush and font are made anew for each repaint, so they are released here.
            fillBrush.Dispose();
            titleFont.Dispose();
        }

        private void pnlItem_Click(object sender, EventArgs e)
        {
            Control c = sender as Control;
            RssItem rssItem = c.Tag as RssItem;
            try
            {
                Uri linkUri;
                // Empty links, relative links and schemes other than http and https are ignored,
                // so nothing else is handed to the shell.
                if (!String.IsNullOrEmpty(rssItem.Link)
                    && Uri.TryCreate(rssItem.Link, UriKind.Absolute, out linkUri)
                    && (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps))
                {
                    // Any exception thrown in the try block is swallowed by the empty catch,
                    // including a failure to launch, so a click cannot throw out of the handler.
                    System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
                }
            }
            catch { }
        }
    }
}

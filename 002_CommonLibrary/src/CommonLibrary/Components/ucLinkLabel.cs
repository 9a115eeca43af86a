using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    /// <summary>
    /// A label that looks like a link. A click opens Url when one is set; without Url only the
    /// Click handlers run.
    /// </summary>
    public class ucLinkLabel : Label
    {
        public string Url { get; set; }

        public ucLinkLabel()
        {
            this.Cursor = Cursors.Hand;
            this.Font = new Font(this.Font, FontStyle.Underline);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!string.IsNullOrEmpty(this.Url))
            {
                try
                {
                    Process.Start(this.Url);
                }
                catch
                {
                }
            }
        }
    }
}

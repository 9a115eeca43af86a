/*
 * Shows an advertising web page in a form that starts invisible and fades in only once the page is
 * confirmed. The constructor probes the culture-specific advertising URL with a WebClient. If it
 * opens, the embedded browser navigates there, and the outcome is recorded in Connected. When the
 * document completes, a meta tag named advert_pg marks the page as accepted. After that, further
 * navigation inside the browser is cancelled, and http, https or mailto targets are handed to the
 * system shell.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using CommonLibrary.Helpers;

namespace CommonLibrary.Forms
{
    public partial class AdvertisingForm : Form
    {
        /// <summary>
        /// Set once the advert_pg marker is found; it gates both the fade-in and the interception
        /// of later navigations.
        /// </summary>
        private bool pageLoaded;
        public Boolean Connected;

        public AdvertisingForm()
        {
            pageLoaded = false;
            // Starting at zero opacity keeps the form hidden until the page is verified and the
            // timer fades it in.
            Opacity = 0;

            InitializeComponent();

            Text = "ZalneTec Software".Translate();
            btnClose.Text = "Close".Translate();

            TryLoadPage();
        }

        void TryLoadPage()
        {
            Connected = CheckAddress();
        }

        bool CheckAddress()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Opening a stream checks that the address is reachable before the browser is
                    // pointed at it. Any exception returns false and leaves the browser without a
                    // page.
                    using (client.OpenRead(UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Advertising)))
                    {
                        webBrowser.Navigate(UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Advertising));
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (Opacity < 1)
            {
                // Steps of 0.2 reach full opacity after five ticks, after which the timer turns
                // itself off.
                Opacity += 0.2;
            }
            else
            {
                timer.Enabled = false;
            }
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            HtmlElementCollection tags = webBrowser.Document.GetElementsByTagName("meta");
            foreach (HtmlElement obj in tags)
            {
                string name = obj.GetAttribute("name");

                if (!String.IsNullOrEmpty(name))
                {
                    if (name == "advert_pg")
                    {
                        pageLoaded = true;
                        break;
                    }
                }
            }

            // The fade-in starts only once the page carries the advert_pg marker; otherwise the form
            // closes.
            if (pageLoaded)
            {
                timer.Enabled = true;
            }
            else
            {
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lnkHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UrlWithCulture.OpenUrl(UrlWithCulture.UrlType.Home);
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Until the marker has been seen, navigations go ahead so the initial page can load.
            if (pageLoaded)
            {
                e.Cancel = true;
                if (e.Url != null && e.Url.IsAbsoluteUri &&
                    (e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps || e.Url.Scheme == Uri.UriSchemeMailto))
                {
                    Process.Start(e.Url.AbsoluteUri);
                }
            }
        }

        private void AdvertisingForm_Shown(object sender, EventArgs e)
        {
            this.Select();
        }
    }
}

// Example of CommonLibrary's splash and advertising forms: the splash shows while a program loads,
// then the advertising page of the site (the site's stand-in, see App.config) is shown.
using System;
using System.Windows.Forms;
using CommonLibrary.Forms;

namespace SplashExample
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();

            using (SplashForm splash = new SplashForm())
            {
                splash.ThisShow();
                // A program loads here. The splash then closes itself once it has faded in and a
                // second has passed.
                splash.ThisClose();
                Application.Run(splash);
            }

            Application.Run(new AdvertisingForm());
        }
    }
}

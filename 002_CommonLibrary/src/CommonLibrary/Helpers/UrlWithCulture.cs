using System;
using CommonLibrary.Classes;
using CommonLibrary.Helpers;
using CommonLibrary.Translator;
using CommonLibrary.BaseClasses;


namespace CommonLibrary.Helpers
{
    /// <summary>
    /// UrlWithCulture class, needed for setup url with culture
    /// </summary>
    public static class UrlWithCulture
    {
        #region Enums

        /// <summary>
        /// Type of Url
        /// </summary>
        public enum UrlType
        {
            /// <summary>
            /// Home page
            /// </summary>
            Home,
            /// <summary>
            /// Feedback page
            /// </summary>
            Feedback,
            /// <summary>
            /// Support page
            /// </summary>
            Support,
            /// <summary>
            /// Purchase page
            /// </summary>
            Purshase,
            /// <summary>
            /// Rss feed page
            /// </summary>
            RSS,
            /// <summary>
            /// Download page (new version)
            /// </summary>
            Download,
            /// <summary>
            /// Advertising page
            /// </summary>
            Advertising,
            /// <summary>
            /// Online registration page
            /// </summary>
            OnlineRegistration
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get general url
        /// </summary>
        /// <param name="type">Url type</param>
        /// <param name="parameters">Optional parameters for some url types</param>
        private static string GetTypeString(UrlType type, params string[] parameters)
        {
            // The interface language is read from saved LanguageSettings and is argument {0} for
            // every URL.
            LanguageSettings settings = BaseSettings<LanguageSettings>.GetSettings();
            string lang = settings.InterfaceLanguage;

            int counter = 0;
            // An explicit null array is treated as no parameters.
            if (parameters == null)
                parameters = new string[0];

            // Only OnlineRegistration uses this array. For example, parameters ("A","B") give
            // {lang,"A","B"}, so caller values fill {1} and {2}.
            string[] newParameters = new string[parameters.Length + 1];

            newParameters[counter++] = lang;

            foreach (string p in parameters)
                newParameters[counter++] = p;

            switch (type)
            {
                case UrlType.RSS:
                    // The product name is lowercased and passed as argument {1}.
                    return String.Format(Constants.RssUrl, lang, ProgrammInfo.Instance.Product.ToLower());
                case UrlType.Support:
                // Support and Feedback both resolve to the same about page.
                case UrlType.Feedback:
                    return String.Format(Constants.AboutPage, lang);
                case UrlType.Purshase:
                    return String.Format(Constants.PurchasePage, lang, ProgrammInfo.Instance.Product.ToLower());
                case UrlType.Download:
                    return String.Format(Constants.DownloadPage, lang);
                case UrlType.Advertising:
                    return String.Format(Constants.AdvertisingPage, lang);
                case UrlType.OnlineRegistration:
                    return String.Format(Constants.OnlineRegistrationPage, newParameters);
                // Home and any value without its own case.
                default:
                    return String.Format(Constants.HomePage, lang);
            }
        }

        /// <summary>
        /// Open specific Url
        /// </summary>
        /// <param name="type">Type of Url</param>
        /// <param name="parameters">Optional parameters</param>
        public static void OpenUrl(UrlType type, params string[] parameters)
        {
            // Every failure is swallowed, whether from formatting or from Process.Start, so the
            // caller gets no sign that no page opened.
            try
            {
                string url = GetTypeString(type, parameters);
                // A URL passed to Process.Start opens in the default browser through the shell.
                System.Diagnostics.Process.Start(url);
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// Get specific url
        /// </summary>
        /// <param name="type">Url type</param>
        /// <param name="parameters">Optional parameters</param>
        public static String GetUrl(UrlType type, params string[] parameters)
        {
            // Builds the same string without opening it; unlike OpenUrl, exceptions reach the
            // caller.
            return GetTypeString(type, parameters);
        }

        #endregion
    }
}

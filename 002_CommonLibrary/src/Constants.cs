/*
 * Holds the site addresses and application constants. Each page property builds an http URL from
 * Address with String.Format placeholders: {0} is the first path segment, and any further
 * placeholders carry query values. Callers must format these strings before use.
 */
using System;
using CommonLibrary.Helpers;

public class Constants
{
    public static string HomePage
    {
        get { return "http://" + Address + "/{0}/"; }
    }

    public static string PurchasePage
    {
        get { return "http://" + Address + "/{0}/Purchase/Index?code={1}"; }
    }

    public static string AboutPage
    {
        get { return "http://" + Address + "/{0}/About"; }
    }

    public static string RssUrl
    {
        get { return "http://" + Address + "/{0}/News/Feed?code={1}"; }
    }

    public static string AdvertisingPage
    {
        get { return "http://" + Address + "/{0}/Home/AdvertisingPage"; }
    }

    public static string DownloadPage
    {
        get { return "http://" + Address + "/{0}/Downloads"; }
    }

    public static string OnlineRegistrationPage
    {
        get { return "http://" + Address + "/{0}/System/OnlineRegistration?email={1}&onlineCode={2}&productCode={3}"; }
    }

    public const int ItemsPerPage = 18;
    /// <summary>
    /// Uses the SiteAddress app setting when present; it is read once when the class is first used,
    /// and every page property and Email follows it.
    /// </summary>
    public static string Address = System.Configuration.ConfigurationManager.AppSettings["SiteAddress"] ?? "zalnetec.com";
    public static string FirmNameShort = "ZalneTec";
    public static string FirmNameLong = "ZalneTec";
    public static string Email { get { return "support@" + Address.Replace("www.", ""); } }
    public const bool TestPayment = false;
    public const string UnknownRSSApplication = "_unknown";
    public const string ContentVersion = "802";
}

using System;
using System.Security.Cryptography;
using System.Text;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.Classes
{
    /// <summary>
    /// The licence. A licence key is "&lt;licence&gt;.&lt;signature&gt;", both Base64: the licence is the
    /// UTF-8 text "user name\ncopies\nexpired", signed (RSA, SHA-256) by the maker's private key. It is
    /// verified against the public key that BaseWizardForm.ProgrammSettingsRSAKey gives.
    /// </summary>
    public static class RSA
    {
        /// <summary>
        /// The public key, as RSA XML with only Modulus and Exponent.
        /// </summary>
        internal static string PublicKey;

        public static string UserName
        {
            get { return GetLicenceField(0, StringTranslator.Translate("Unregistered")); }
        }

        public static string Copies
        {
            get { return GetLicenceField(1, "0"); }
        }

        public static string Expired
        {
            get { return GetLicenceField(2, "-"); }
        }

        /// <summary>
        /// True while the kept licence key verifies.
        /// </summary>
        internal static bool IsRegistered
        {
            get { return GetLicence() != null; }
        }

        /// <summary>
        /// Verifies a licence key; a key that verifies is kept, so the program stays registered.
        /// </summary>
        public static bool Check(string key)
        {
            if (Verify(key) == null)
            {
                return false;
            }

            LicenseSettings settings = BaseSettings<LicenseSettings>.GetSettings();
            settings.Key = key.Trim();
            settings.Save();
            return true;
        }

        private static string[] GetLicence()
        {
            return Verify(BaseSettings<LicenseSettings>.GetSettings().Key);
        }

        /// <summary>
        /// A field of the kept licence, verified once, or the text given for an unregistered copy.
        /// </summary>
        private static string GetLicenceField(int index, string unregistered)
        {
            string[] licence = GetLicence();
            return licence != null ? licence[index] : unregistered;
        }

        /// <summary>
        /// The licence's fields, or null for a key that does not verify.
        /// </summary>
        private static string[] Verify(string key)
        {
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(PublicKey))
            {
                return null;
            }

            string[] parts = key.Trim().Split('.');
            if (parts.Length != 2)
            {
                return null;
            }

            try
            {
                byte[] licence = Convert.FromBase64String(parts[0]);
                using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider())
                {
                    provider.PersistKeyInCsp = false;
                    provider.FromXmlString(PublicKey);
                    if (!provider.VerifyData(licence, "SHA256", Convert.FromBase64String(parts[1])))
                    {
                        return null;
                    }
                }

                string[] fields = Encoding.UTF8.GetString(licence).Split('\n');
                return fields.Length == 3 ? fields : null;
            }
            catch (FormatException)
            {
                return null;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
    }
}

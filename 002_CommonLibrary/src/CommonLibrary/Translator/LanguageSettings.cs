using CommonLibrary.BaseClasses;

namespace CommonLibrary.Translator
{
    /// <summary>
    /// The interface language the user chose.
    /// </summary>
    public class LanguageSettings : BaseSettings<LanguageSettings>
    {
        /// <summary>
        /// A culture code such as "en" or "ru"; it names the language file and is the first part of
        /// every site address.
        /// </summary>
        public string InterfaceLanguage { get; set; }

        public LanguageSettings()
        {
            InterfaceLanguage = Language.English;
        }
    }
}

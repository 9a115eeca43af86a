using System;
using System.Collections.Generic;
using System.IO;
using CommonLibrary.BaseClasses;
using CommonLibrary.Translator;

/// <summary>
/// Translates the interface texts. The program is written in English; each other language it
/// ships is a file Languages\&lt;culture&gt;.txt beside it, one text a line: the English text, a tab,
/// then the translation.
/// </summary>
public static class Language
{
    public const string English = "en";

    private static string loadedLanguage;
    private static Dictionary<string, string> texts = new Dictionary<string, string>();

    /// <summary>
    /// The folder the language files are in.
    /// </summary>
    public static string Folder
    {
        get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"); }
    }

    /// <summary>
    /// The text in the interface language, or the text itself where that language has none.
    /// </summary>
    public static string Translate(string text)
    {
        string language = BaseSettings<LanguageSettings>.GetSettings().InterfaceLanguage;
        Dictionary<string, string> current = texts;
        if (language != loadedLanguage)
        {
            current = Load(language);
            texts = current;
            loadedLanguage = language;
        }

        string translation;
        return text != null && current.TryGetValue(text, out translation) ? translation : text;
    }

    private static Dictionary<string, string> Load(string language)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        string file = Path.Combine(Folder, language + ".txt");
        if (language != English && File.Exists(file))
        {
            foreach (string line in File.ReadAllLines(file))
            {
                string[] pair = line.Split('\t');
                if (pair.Length == 2)
                {
                    result[pair[0]] = pair[1];
                }
            }
        }
        return result;
    }
}

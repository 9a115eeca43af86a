/// <summary>
/// Extension shorthand that passes the string to Language.Translate and returns its result.
/// </summary>
public static class StringTranslator
{
    public static string Translate(this string str)
    {
        return Language.Translate(str);
    }
}

/// <summary>
/// Truncation helpers; null or empty input is returned unchanged.
/// </summary>
public static class StringCut
{
    public static string Cut(this string str, int maxLength)
    {
        string result = str;
        if (!string.IsNullOrEmpty(str))
            if (str.Length > maxLength)
                result = str.Remove(maxLength);

        return result;
    }

    public static string CutDotted(this string str, int maxLength)
    {
        string result = str;
        if (!string.IsNullOrEmpty(str))
            if (str.Length > maxLength)
                result = str.Remove(maxLength) + "...";

        return result;
    }

    public static string CutByDot(this string str)
    {
        string result = str;
        if (!string.IsNullOrEmpty(str))
            if (str.IndexOf('.') >= 0)
                result = str.Remove(str.IndexOf('.'));

        return result;
    }
}

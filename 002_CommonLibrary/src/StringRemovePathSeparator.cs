/// <summary>
/// Removes one trailing directory separator; null, empty and other strings come back unchanged.
/// </summary>
public static class StringRemovePathSeparator
{
    public static string RemoveLastPathSeparator(this string str)
    {
        string result = str;
        if (!string.IsNullOrEmpty(str))
            if (str.Length > 0)
                if (str[str.Length - 1] == System.IO.Path.DirectorySeparatorChar)
                    result = str.Remove(str.Length - 1);

        return result;
    }
}

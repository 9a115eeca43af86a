/*
 * Makes a string usable as a file name by replacing each invalid file-name character, and also
 * braces, with an underscore; null or empty input yields an empty string.
 */
using System;
using System.IO;

public static class StringPathInvalidCharsRemove
{
    public static string PathInvalidCharsRemove(this string str)
    {
        string result = "";
        if (!string.IsNullOrEmpty(str))
        {
            char[] illegal = Path.GetInvalidFileNameChars();
            foreach (char x in illegal)
            {
                str = str.Replace(x, '_');
            }

            str = str.Replace('{', '_');
            str = str.Replace('}', '_');
            result = str;
        }
        return result;
    }
}

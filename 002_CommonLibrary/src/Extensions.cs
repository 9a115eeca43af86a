/*
 * Loose numeric check: true when every character is a digit or a dot, so "" and "1.2.3" both pass.
 */
using System;

public static class Extensions
{
    public static bool IsNumeric(this string s)
    {
        foreach (char c in s)
        {
            if (!Char.IsDigit(c) && c != '.')
                return false;
        }

        return true;
    }
}

/// <summary>
/// Capitalises the first character and lower-cases the rest, e.g. "hELLO" becomes "Hello"; null or
/// empty input is returned as is.
/// </summary>
public static class StringFirstUpper
{
    public static string ToFirstUpper(this string str)
    {
        string result = str;
        if (!string.IsNullOrEmpty(str))
        {
            result = str.ToLower().Remove(0, 1);
            result = str[0].ToString().ToUpper() + result;
        }
        return result;
    }
}

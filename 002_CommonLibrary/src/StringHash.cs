using System.Linq;
using System.Text;

public static class StringHash
{
    /// <summary>
    /// Returns uppercase hex MD5, 32 characters long. Null or empty input gives an empty string.
    /// </summary>
    public static string GetMD5Hash(this string str)
    {
        string result = string.Empty;
        if (!string.IsNullOrEmpty(str))
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            // ASCII encoding turns non-ASCII characters into '?' before hashing.
            byte[] sourcebytes = System.Text.Encoding.ASCII.GetBytes(str);
            byte[] hashbyte = md5.ComputeHash(sourcebytes);
            md5.Dispose();
            var sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < hashbyte.Length; i++)
            {
                sBuilder.Append(hashbyte[i].ToString("X2"));
            }

            result = sBuilder.ToString();
        }
        return result;
    }
}

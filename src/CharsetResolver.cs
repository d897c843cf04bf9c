/*
 * Finds the charset named in an HTTP-style Content-Type value and returns its Encoding. It falls
 * back to the supplied default when the header is empty or has no charset, or when .NET does not
 * know the name.
 */
using System;
using System.Text;

internal sealed class CharsetResolver
{
    public CharsetResolver()
    {
    }

    public static Encoding GetEncodingFromContentType(string contentType, Encoding defaultEncoding)
    {
        if (!string.IsNullOrEmpty(contentType))
        {
            string charsetKey = "charset=";
            int index = contentType.IndexOf(charsetKey, StringComparison.InvariantCultureIgnoreCase);
            if (index >= 0)
            {
                // For "text/html; charset=UTF-8" the key is found at 11, so pos is 19; no ';' or
                // space follows, so endIdx is the length 24, giving "UTF-8".
                int pos = index + charsetKey.Length;
                int endIdx = contentType.IndexOfAny(new char[] { ';', ' ' }, pos);
                if (endIdx < 0)
                {
                    endIdx = contentType.Length;
                }

                string characterSet = contentType.Substring(pos, endIdx - pos);
                try
                {
                    return Encoding.GetEncoding(characterSet);
                }
                catch (Exception)
                {
                }
            }
        }

        return defaultEncoding;
    }
}

// Stand-in for the JSON library's StringEscaper (outside code): the escaping is handed on to
// Newtonsoft.Json's JsonConvert.ToString.

internal static class StringEscaper
{
    /// <summary>
    /// Escapes the text as a JSON string quoted with quoteChar (a double or a single quote); the
    /// quotes stay only when appendDelimiters is set.
    /// </summary>
    public static string EscapeString(string value, char quoteChar, bool appendDelimiters)
    {
        string text = Newtonsoft.Json.JsonConvert.ToString(value, quoteChar);
        return appendDelimiters ? text : text.Substring(1, text.Length - 2);
    }
}

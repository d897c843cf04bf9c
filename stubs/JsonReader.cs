// Stand-in for the JSON library's JsonReader (outside code): the reading is handed on to
// Newtonsoft.Json's JsonTextReader.
using System;
using System.IO;

internal sealed class JsonReader : IDisposable
{
    private readonly Newtonsoft.Json.JsonReader reader;

    /// <summary>
    /// Strings stay strings: text that looks like a date is not turned into a DateTime.
    /// </summary>
    public JsonReader(TextReader input) : this(new Newtonsoft.Json.JsonTextReader(input) { DateParseHandling = Newtonsoft.Json.DateParseHandling.None })
    {
    }

    internal JsonReader(Newtonsoft.Json.JsonReader reader)
    {
        this.reader = reader;
    }

    internal Newtonsoft.Json.JsonReader GetReader()
    {
        return this.reader;
    }

    /// <summary>
    /// The value of the current token: a string, a long, a double, a bool or null.
    /// </summary>
    public object GetValue()
    {
        return this.reader.Value;
    }

    void IDisposable.Dispose()
    {
        this.reader.Close();
    }
}

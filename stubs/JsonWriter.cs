// Stand-in for the JSON library's JsonWriter (outside code): the writing is handed on to
// Newtonsoft.Json's JsonTextWriter.
using System;
using System.IO;

internal sealed class JsonWriter : IDisposable
{
    private readonly Newtonsoft.Json.JsonWriter writer;

    public JsonWriter(TextWriter output) : this(new Newtonsoft.Json.JsonTextWriter(output))
    {
    }

    internal JsonWriter(Newtonsoft.Json.JsonWriter writer)
    {
        this.writer = writer;
    }

    internal Newtonsoft.Json.JsonWriter GetWriter()
    {
        return this.writer;
    }

    public void SetWriteMode(WriteMode mode)
    {
        this.writer.Formatting = mode == WriteMode.Indented ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None;
    }

    /// <summary>
    /// Writes the text as it is, in the place of a value.
    /// </summary>
    public void WriteRawValue(string json)
    {
        this.writer.WriteRawValue(json);
    }

    /// <summary>
    /// Flushes the text and closes the TextWriter underneath.
    /// </summary>
    void IDisposable.Dispose()
    {
        this.writer.Close();
    }
}

// Stand-in for the JSON library's XML node converter (outside code): the conversion is handed on to
// Newtonsoft.Json's XmlNodeConverter.
using System;

internal sealed class XmlNodeAdapter : ValueConverter
{
    private readonly Newtonsoft.Json.Converters.XmlNodeConverter converter = new Newtonsoft.Json.Converters.XmlNodeConverter();

    public XmlNodeAdapter()
    {
    }

    public override bool CanConvert(Type type_0)
    {
        return this.converter.CanConvert(type_0);
    }

    public override void WriteJson(JsonWriter writer, object value)
    {
        this.converter.WriteJson(writer.GetWriter(), value, Newtonsoft.Json.JsonSerializer.CreateDefault());
    }

    public override object ReadJson(JsonReader reader, Type type_0)
    {
        return this.converter.ReadJson(reader.GetReader(), type_0, null, Newtonsoft.Json.JsonSerializer.CreateDefault());
    }
}

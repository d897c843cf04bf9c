// Stand-in for the JSON library's XML node converter (outside code): the conversion is handed on to
// Newtonsoft.Json's XmlNodeConverter.
using System;

internal sealed class XmlNodeAdapter : ValueConverter
{
    private readonly Newtonsoft.Json.Converters.XmlNodeConverter converter = new Newtonsoft.Json.Converters.XmlNodeConverter();

    public XmlNodeAdapter()
    {
    }

    public override bool CanConvert(Type objectType)
    {
        return this.converter.CanConvert(objectType);
    }

    public override void WriteJson(JsonWriter writer, object value)
    {
        this.converter.WriteJson(writer.GetWriter(), value, Newtonsoft.Json.JsonSerializer.CreateDefault());
    }

    public override object ReadJson(JsonReader reader, Type objectType)
    {
        return this.converter.ReadJson(reader.GetReader(), objectType, null, Newtonsoft.Json.JsonSerializer.CreateDefault());
    }
}

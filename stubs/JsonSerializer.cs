// Stand-in for the JSON library's JsonSerializer (outside code): typed reading and all writing are
// handed on to Newtonsoft.Json's JsonSerializer, with each ValueConverter bridged to a JsonConverter.
// An untyped read gives JsonObject, JsonArray and plain values.
using System;
using System.Collections.Generic;

internal sealed class JsonSerializer
{
    private readonly List<ValueConverter> converters = new List<ValueConverter>();

    public JsonSerializer()
    {
    }

    public IList<ValueConverter> GetConverters()
    {
        return this.converters;
    }

    public void Serialize(JsonWriter writer, object value)
    {
        this.CreateSerializer().Serialize(writer.GetWriter(), value);
    }

    public object Deserialize(JsonReader reader)
    {
        return this.Deserialize(reader, null);
    }

    /// <summary>
    /// Without a type the text is read into JsonObject (objects), JsonArray (arrays), string, long,
    /// double, bool and null; an empty text gives null, and a text that ends inside an object or
    /// array fails with a JsonReaderException.
    /// </summary>
    public object Deserialize(JsonReader reader, Type type)
    {
        if (type != null)
        {
            return this.CreateSerializer().Deserialize(reader.GetReader(), type);
        }
        Newtonsoft.Json.JsonReader input = reader.GetReader();
        return input.Read() ? ReadValue(input) : null;
    }

    private static object ReadValue(Newtonsoft.Json.JsonReader input)
    {
        if (input.TokenType == Newtonsoft.Json.JsonToken.StartObject)
        {
            JsonObject value = new JsonObject();
            while (ReadToken(input) == Newtonsoft.Json.JsonToken.PropertyName)
            {
                string name = (string)input.Value;
                ReadToken(input);
                value[name] = ReadValue(input);
            }
            return value;
        }
        if (input.TokenType == Newtonsoft.Json.JsonToken.StartArray)
        {
            JsonArray value = new JsonArray();
            while (ReadToken(input) != Newtonsoft.Json.JsonToken.EndArray)
            {
                value.Add(ReadValue(input));
            }
            return value;
        }
        return input.Value;
    }

    private static Newtonsoft.Json.JsonToken ReadToken(Newtonsoft.Json.JsonReader input)
    {
        if (!input.Read())
        {
            throw new Newtonsoft.Json.JsonReaderException("Unexpected end when reading JSON. Path '" + input.Path + "'.");
        }
        return input.TokenType;
    }

    private Newtonsoft.Json.JsonSerializer CreateSerializer()
    {
        Newtonsoft.Json.JsonSerializer serializer = Newtonsoft.Json.JsonSerializer.CreateDefault();
        serializer.DateParseHandling = Newtonsoft.Json.DateParseHandling.None;
        foreach (ValueConverter converter in this.converters)
        {
            serializer.Converters.Add(new ConverterBridge(converter));
        }
        return serializer;
    }

    /// <summary>
    /// Lets Newtonsoft.Json call a ValueConverter.
    /// </summary>
    private sealed class ConverterBridge : Newtonsoft.Json.JsonConverter
    {
        private readonly ValueConverter converter;

        public ConverterBridge(ValueConverter converter)
        {
            this.converter = converter;
        }

        public override bool CanConvert(Type objectType)
        {
            return this.converter.CanConvert(objectType);
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
        {
            this.converter.WriteJson(new JsonWriter(writer), value);
        }

        public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            return this.converter.ReadJson(new JsonReader(reader), objectType);
        }
    }
}

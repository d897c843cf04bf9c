using System;
using System.Globalization;

/// <summary>
/// Converts <see cref="DateTime"/> values to and from tick values wrapped in at signs.
/// </summary>
internal sealed class DateTimeTicksConverter : ValueConverter
{
    public DateTimeTicksConverter()
    {
    }

    public override void WriteJson(JsonWriter writer, object value)
    {
        long ticks = JsonHelper.ToUnixMilliseconds((DateTime)value);
        writer.WriteRawValue("@" + ticks.ToString(null, CultureInfo.InvariantCulture) + "@");
    }

    public override object ReadJson(JsonReader reader, Type objectType)
    {
        string text = (string)reader.GetValue();
        text = text.Substring(1, text.Length - 2);
        return JsonHelper.FromUnixMilliseconds(Convert.ToInt64(text));
    }

    public override bool CanConvert(Type objectType)
    {
        return typeof(DateTime).IsAssignableFrom(objectType);
    }
}

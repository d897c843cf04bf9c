/*
 * Turns single .NET values into JSON or JavaScript text and runs a JsonSerializer over whole
 * object graphs. ValueToJson chooses a formatter by TypeCode. The formatters produce
 * invariant-culture numbers, escaped double-quoted strings, and new Date(...) expressions counted
 * in milliseconds from 1970. Every Serialize and Deserialize overload funnels into
 * SerializeWithConverters or DeserializeCore. Each call builds a fresh serializer, registers any
 * extra converters and disposes its writer or reader. The XML methods use the same path with an
 * XmlNodeAdapter as the only converter.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

internal static class JsonHelper
{
    public static readonly string TrueText;
    public static readonly string FalseText;
    public static readonly string NullText;
    public static readonly string UndefinedText;
    /// <summary>
    /// Ticks at 1970-01-01 (0x7b2 is 1970), the zero point for both millisecond conversions.
    /// </summary>
    internal static long EpochTicks;
    /// <summary>
    /// Lower clamp for ToUnixMilliseconds: any earlier value is treated as 1 January of year 100.
    /// </summary>
    internal static DateTime MinDateTime;

    static JsonHelper()
    {
        TrueText = "true";
        FalseText = "false";
        NullText = "null";
        UndefinedText = "undefined";
        EpochTicks = new DateTime(0x7b2, 1, 1).Ticks;
        MinDateTime = new DateTime(100, 1, 1);
    }

    public static string ToJavaScriptDate(DateTime value)
    {
        // Yields a JavaScript expression, not a quoted JSON string; one second past the epoch
        // gives new Date(1000).
        long num = ToUnixMilliseconds(value);
        return ("new Date(" + num + ")");
    }

    internal static long ToUnixMilliseconds(DateTime value)
    {
        if (value < MinDateTime)
        {
            value = MinDateTime;
        }
        // 0x2710 is 10,000 ticks per millisecond. Ticks are used as stored, with no conversion
        // based on Kind. Example: 1970-01-01 00:00:01.5 lies 15,000,000 ticks past the epoch and
        // gives 1500. Division truncates toward zero, so -5,000 ticks gives 0.
        return ((value.Ticks - EpochTicks) / 0x2710L);
    }

    internal static DateTime FromUnixMilliseconds(long milliseconds)
    {
        // Inverse of ToUnixMilliseconds at millisecond precision; a result outside DateTime's
        // range makes the constructor throw ArgumentOutOfRangeException.
        return new DateTime((milliseconds * 0x2710L) + EpochTicks);
    }

    public static string BoolToText(bool value)
    {
        if (!value)
        {
            return FalseText;
        }
        return TrueText;
    }

    public static string CharToJson(char value)
    {
        return StringToJson(value.ToString());
    }

    public static string EnumToText(Enum value)
    {
        return value.ToString();
    }

    /// <summary>
    /// Each numeric formatter uses the invariant culture, so output has a '.' decimal separator and
    /// no group separators whatever the thread culture.
    /// </summary>
    public static string Int32ToText(int value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string Int16ToText(short value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string UInt16ToText(ushort value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string UInt32ToText(uint value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string Int64ToText(long value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string UInt64ToText(ulong value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string SingleToText(float value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string DoubleToText(double value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string ByteToText(byte value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string SByteToText(sbyte value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string DecimalToText(decimal value)
    {
        return value.ToString(null, CultureInfo.InvariantCulture);
    }

    public static string GuidToJson(Guid value)
    {
        // Format "D" gives hex digits in hyphenated 8-4-4-4-12 groups, which need no escaping
        // inside the added quotes.
        return ("\"" + value.ToString("D", CultureInfo.InvariantCulture) + "\"");
    }

    public static string StringToJson(string value)
    {
        return QuoteString(value, '"');
    }

    public static string QuoteString(string value, char quoteChar)
    {
        return StringEscaper.EscapeString(value, quoteChar, true);
    }

    public static string ValueToJson(object value)
    {
        // Null is answered before the IConvertible test.
        if (value == null)
        {
            return NullText;
        }
        if (value is IConvertible)
        {
            // Type codes without a case (Empty, Object, DBNull) leave the switch and reach the
            // exception, as do values that are not IConvertible.
            switch ((value as IConvertible).GetTypeCode())
            {
                case TypeCode.String:
                    return StringToJson((string) value);

                case TypeCode.Char:
                    return CharToJson((char) value);

                case TypeCode.Boolean:
                    return BoolToText((bool) value);

                case TypeCode.SByte:
                    return SByteToText((sbyte) value);

                case TypeCode.Byte:
                    return ByteToText((byte) value);

                case TypeCode.Int16:
                    return Int16ToText((short) value);

                case TypeCode.UInt16:
                    return UInt16ToText((ushort) value);

                case TypeCode.Int32:
                    return Int32ToText((int) value);

                case TypeCode.UInt32:
                    return UInt32ToText((uint) value);

                case TypeCode.Int64:
                    return Int64ToText((long) value);

                case TypeCode.UInt64:
                    return UInt64ToText((ulong) value);

                case TypeCode.Single:
                    return SingleToText((float) value);

                case TypeCode.Double:
                    return DoubleToText((double) value);

                case TypeCode.Decimal:
                    return DecimalToText((decimal) value);

                case TypeCode.DateTime:
                    return ToJavaScriptDate((DateTime) value);
            }
        }
        throw new ArgumentException("Unsupported type: " + value.GetType()
           + ". Use the JsonSerializer class to get the object's JSON representation.");
    }

    public static string Serialize(object value)
    {
        return SerializeWithConverters(value, null);
    }

    public static string SerializeWithConverters(object value, ValueConverter[] converters)
    {
        // Output collects in memory; it is read only after the writer is disposed in the finally
        // block.
        StringWriter output = new StringWriter(CultureInfo.InvariantCulture);
        JsonSerializer serializer = new JsonSerializer();
        // Converters are added in array order; a null or empty array adds none.
        if (!ListExtensions.IsNullOrEmptyCollection<ValueConverter>(converters))
        {
            for (int i = 0; i < converters.Length; i++)
            {
                serializer.GetConverters().Add(converters[i]);
            }
        }
        JsonWriter writer = new JsonWriter(output);
        try
        {
            serializer.Serialize(writer, value);
        }
        finally
        {
            ((IDisposable) writer).Dispose();
        }
        return output.ToString();
    }

    public static object Deserialize(string json)
    {
        return DeserializeCore(json, null, null);
    }

    public static object Deserialize(string json, System.Type type)
    {
        return DeserializeCore(json, type, null);
    }

    public static T Deserialize2<T>(string json)
    {
        return Deserialize<T>(json, null);
    }

    public static T Deserialize<T>(string json, ValueConverter[] converters)
    {
        // Throws InvalidCastException when the result is not a T, and NullReferenceException when
        // it is null and T is a value type.
        return (T) DeserializeCore(json, typeof(T), converters);
    }

    public static object DeserializeCore(string json, System.Type type, ValueConverter[] converters)
    {
        // type may be null, as from the one-argument Deserialize, and is handed to the serializer
        // unchanged.
        StringReader input = new StringReader(json);
        JsonSerializer serializer = new JsonSerializer();
        if (!ListExtensions.IsNullOrEmptyCollection<ValueConverter>(converters))
        {
            for (int i = 0; i < converters.Length; i++)
            {
                serializer.GetConverters().Add(converters[i]);
            }
        }
        JsonReader reader = new JsonReader(input);
        try
        {
            // The finally runs on return and on a throw, so the reader is always disposed.
            return serializer.Deserialize(reader, type);
        }
        finally
        {
            ((IDisposable) reader).Dispose();
        }
    }

    public static string SerializeXmlNode(XmlNode node)
    {
        XmlNodeAdapter item = new XmlNodeAdapter();
        return SerializeWithConverters(node, new ValueConverter[] { item });
    }

    public static XmlNode DeserializeXmlNode(string json)
    {
        XmlNodeAdapter item = new XmlNodeAdapter();
        // The cast throws if the serializer returns something other than an XmlDocument.
        return (XmlDocument) DeserializeCore(json, typeof(XmlDocument), new ValueConverter[] { item });
    }

}

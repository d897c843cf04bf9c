/// <summary>
/// How FormEncoder encodes a form body; the names follow the Content-Type they produce.
/// </summary>
internal enum EncodingMode
{
    x_www_form_urlencoded,
    form_data,
    /// <summary>
    /// The default encoding of a web form: application/x-www-form-urlencoded.
    /// </summary>
    Default = x_www_form_urlencoded
}

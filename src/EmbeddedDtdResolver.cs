using System;
using System.Xml;

/// <summary>
/// Resolves one DTD address to a resource embedded in the program, so a document that declares
/// it is read without fetching it; other addresses resolve as usual.
/// </summary>
internal sealed class EmbeddedDtdResolver : XmlUrlResolver
{
    private Uri dtdUri;

    private string resourceName;

    public EmbeddedDtdResolver(string uri, string resourceName)
    {
        this.dtdUri = new Uri(uri);
        this.resourceName = resourceName;
    }

    public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
    {
        if (absoluteUri == this.dtdUri)
        {
            return typeof(EmbeddedDtdResolver).Assembly.GetManifestResourceStream(this.resourceName);
        }
        return base.GetEntity(absoluteUri, role, ofObjectToReturn);
    }
}

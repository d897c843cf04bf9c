/*
 * A string-keyed dictionary of objects that uses case-sensitive default string comparison; the
 * second constructor copies another instance's entries.
 */
using System.Collections.Generic;


internal sealed class JsonObject : Dictionary<string, object>
{
    public JsonObject() : base(EqualityComparer<string>.Default)
    {
    }

    public JsonObject(JsonObject util) : base(util, EqualityComparer<string>.Default)
    {
    }
}

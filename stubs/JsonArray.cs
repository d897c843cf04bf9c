// Stand-in for the JSON library's JsonArray (outside code): the list a JSON array is read into and
// written from by JsonSerializer.
using System.Collections.Generic;

internal sealed class JsonArray : List<object>
{
    public JsonArray()
    {
    }
}

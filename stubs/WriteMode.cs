// Stand-in for the JSON library's WriteMode (outside code): how a JsonWriter lays out its text,
// handed on to Newtonsoft.Json's Formatting.

/// <summary>
/// Normal writes the text on one line; Indented puts each member and item on its own line.
/// </summary>
internal enum WriteMode
{
    Normal,
    Indented
}

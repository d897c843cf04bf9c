/// <summary>
/// The kind of a KeyValueEntry: a plain field, or one with a note (the file name), which
/// FormEncoder sends as a file part.
/// </summary>
internal enum EntryKind
{
    Simple,
    WithNote
}

/// <summary>
/// Holds one key and value pair with an optional note and an EntryKind tag. Every constructor goes
/// through the setters, and each one fixes the kind: Simple by default, a kind chosen by the
/// caller, or WithNote when a note is given.
/// </summary>
internal sealed class KeyValueEntry
{
    private string key;

    public string Note;

    public string Value;

    public EntryKind Kind;

    public KeyValueEntry(string key, string value)
    {
        this.SetKey(key);
        this.SetValue(value);
        this.SetKind(EntryKind.Simple);
    }

    /// <summary>
    /// This constructor never sets the note, so Note keeps its default of null whatever kind is
    /// passed.
    /// </summary>
    public KeyValueEntry(string key, string value, EntryKind kind)
    {
        this.SetKey(key);
        this.SetValue(value);
        this.SetKind(kind);
    }

    public KeyValueEntry(string key, string value, string note)
    {
        this.SetKey(key);
        this.SetValue(value);
        this.SetNote(note);
        this.SetKind(EntryKind.WithNote);
    }

    public string GetKey()
    {
        return this.key;
    }

    public void SetKey(string key)
    {
        this.key = key;
    }

    public string GetNote()
    {
        return this.Note;
    }

    public void SetNote(string note)
    {
        this.Note = note;
    }

    public string GetValue()
    {
        return this.Value;
    }

    public void SetValue(string value)
    {
        this.Value = value;
    }

    public EntryKind GetKind()
    {
        return this.Kind;
    }

    public void SetKind(EntryKind kind)
    {
        this.Kind = kind;
    }

    /// <summary>
    /// Leaves out the note and the kind, so key "a" with value "1" gives "a = 1" whether or not a
    /// note is attached.
    /// </summary>
    public override string ToString()
    {
        return this.key + " = " + this.Value;
    }
}

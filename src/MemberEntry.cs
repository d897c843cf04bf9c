/*
 * Immutable record of one reflected member: the name it goes by, its MemberInfo and three flags.
 * It is set once in the constructor and only read after that. A default(MemberEntry) has a null
 * name and member and all flags false.
 */
using System.Reflection;

internal struct MemberEntry
{
    private readonly string name;
    private readonly MemberInfo member;
    private readonly bool isOptional;
    private readonly bool isIgnored;
    private readonly bool isHidden;

    public MemberEntry(string entryName, MemberInfo entryMember, bool optional, bool ignored, bool hidden)
    {
        name = entryName;
        member = entryMember;
        isOptional = optional;
        isIgnored = ignored;
        isHidden = hidden;
    }

    public string GetName()
    {
        return name;
    }

    public MemberInfo GetMember()
    {
        return member;
    }

    public bool GetIsOptional()
    {
        return isOptional;
    }

    public bool GetIsIgnored()
    {
        return isIgnored;
    }

    public bool GetIsHidden()
    {
        return isHidden;
    }
}

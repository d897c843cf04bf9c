using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal sealed class BookmarkFilter
{

    static BookmarkFilter()
    {
        SetFields(new List<string>());

        GetFields().Add("name");
        GetFields().Add("uri");
        GetFields().Add("description");
        GetFields().Add("notes");
        GetFields().Add("tag");
    }

    private static List<string> GetFields()
    {
        return fields;
    }

    private static void SetFields(List<string> value)
    {
        fields = value;
    }

    private static bool MatchesNode(FilterRule rule, PrileDex.Transmute.Bookmarks.Structure.Node node)
    {
        List<string> searchFields = BookmarkFilter.GetFields();

        if (node is PrileDex.Transmute.Bookmarks.Structure.Bookmark)
        {
            PrileDex.Transmute.Bookmarks.Structure.Bookmark bookmark = (PrileDex.Transmute.Bookmarks.Structure.Bookmark)node;

            if (searchFields.Contains("name") && BookmarkFilter.MatchesText(rule, bookmark.GetName())
                    || (searchFields.Contains("uri") && BookmarkFilter.MatchesText(rule, (bookmark.GetUri() != null ? bookmark.GetUri().ToString() : null))
                    || (searchFields.Contains("description") && BookmarkFilter.MatchesText(rule, bookmark.GetDescription())
                    || (searchFields.Contains("keywords") && BookmarkFilter.MatchesAny(rule, bookmark.GetKeywords())
                    || (searchFields.Contains("tag") && BookmarkFilter.MatchesAny(rule, bookmark.GetTags())
                    || (searchFields.Contains("notes") && BookmarkFilter.MatchesText(rule, bookmark.GetNotes())))))))
                return true;

        }
        else if (node is PrileDex.Transmute.Bookmarks.Structure.Folder)
        {
            PrileDex.Transmute.Bookmarks.Structure.Folder folder = (PrileDex.Transmute.Bookmarks.Structure.Folder)node;

            if (searchFields.Contains("name") && BookmarkFilter.MatchesText(rule, folder.GetName())
                || (searchFields.Contains("description") && BookmarkFilter.MatchesText(rule, folder.GetDescription())
                || (searchFields.Contains("keywords") && BookmarkFilter.MatchesAny(rule, folder.GetKeywords())
                || (searchFields.Contains("tag") && BookmarkFilter.MatchesAny(rule, folder.GetTags())
                || (searchFields.Contains("notes") && BookmarkFilter.MatchesText(rule, folder.GetNotes()))))))
                return true;
        }

        return false;
    }

    private static bool MatchesText(FilterRule rule, string text)
    {
        bool matched = false;

        if (!String.IsNullOrEmpty(rule.GetValue()) && !String.IsNullOrEmpty(text))
        {
            string pattern;

            if (rule.GetIsRequired())
                pattern = String.Format("^{0}$", Regex.Escape(rule.GetValue()));
            else
                pattern = String.Format(".*{0}.*", Regex.Escape(rule.GetValue()));

            if (Regex.IsMatch(text, pattern, RegexOptions.CultureInvariant | RegexOptions.Singleline | (rule.GetIsCaseSensitive() ? RegexOptions.None : RegexOptions.IgnoreCase)))
            {
                matched = true;
            }
        }

        return matched;
    }

    private static bool MatchesAny(FilterRule rule, List<string> values)
    {
        bool matched = false;

        if (!String.IsNullOrEmpty(rule.GetValue()))
        {
            foreach (string value in values)
            {
                if (!String.IsNullOrEmpty(value))
                {
                    string pattern;

                    if (rule.GetIsRequired())
                        pattern = String.Format("^{0}$", Regex.Escape(rule.GetValue()));
                    else
                        pattern = String.Format(".*{0}.*", Regex.Escape(rule.GetValue()));


                    if (Regex.IsMatch(value, pattern, RegexOptions.CultureInvariant | RegexOptions.Singleline | (rule.GetIsCaseSensitive() ? RegexOptions.None : RegexOptions.IgnoreCase)))
                    {
                        matched = true;

                        if (matched)
                            return true;
                    }
                }
            }
        }

        return matched;
    }
    
    public static bool EvaluateFilters(PrileDex.Transmute.Bookmarks.Structure.Node node, List<FilterRule> rules)
    {
        bool? result = null;
        bool isFirst = true;

        foreach (FilterRule rule in rules)
        {
            bool matched = false;
            PrileDex.Transmute.Bookmarks.Structure.Node target = node;

            if (node is PrileDex.Transmute.Bookmarks.Structure.Link)
                target = ((PrileDex.Transmute.Bookmarks.Structure.Link)node).ResolveTarget();

            if (target == null)
                return false;

            if (target is PrileDex.Transmute.Bookmarks.Structure.Bookmark)
            {
                PrileDex.Transmute.Bookmarks.Structure.Bookmark bookmark = (PrileDex.Transmute.Bookmarks.Structure.Bookmark)target;

                if (rule.GetName() != null)
                    continue;

                matched = BookmarkFilter.MatchesNode(rule, bookmark);
            }
            else if (target is PrileDex.Transmute.Bookmarks.Structure.Folder)
            {
                PrileDex.Transmute.Bookmarks.Structure.Folder folder = (PrileDex.Transmute.Bookmarks.Structure.Folder)target;

                if (rule.GetName() != null)
                    continue;

                matched = BookmarkFilter.MatchesNode(rule, folder);
            }

            // A negated term keeps the nodes in which none of the fields matches.
            if (rule.GetIsNegated())
                matched = !matched;

            if (!rule.GetOperator().HasValue || isFirst)
            {
                if (result.HasValue && !result.Value && !matched)
                    break;

                result = matched && result != false;
            }
            else if (rule.GetOperator().Value == (CombineMode.And))
            {
                if (result.HasValue && !result.Value)
                    result = false;
                else if (!matched)
                    result = false;
                else
                    result = true;
            }
            else if (rule.GetOperator().Value == (CombineMode.Or))
            {
                if (result.HasValue && result.Value)
                    result = true;
                else if (matched)
                    result = true;
                else
                    result = false;
            }
            else if (rule.GetOperator().Value == (CombineMode.Xor))
            {
                if (result.HasValue && !result.Value && matched)
                    result = true;
                else if (result.HasValue && result.Value && !matched)
                    result = true;
                else
                    result = false;
            }

            isFirst = false;
        }

        if (result.HasValue && !result.Value)
            return false;

        return true;
    }

    private static List<string> fields;

}

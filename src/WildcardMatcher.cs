using System;
using System.Text.RegularExpressions;

internal static class WildcardMatcher
{
	public static bool IsWildcardMatch(string input, string pattern)
	{
		pattern = Regex.Escape(pattern);
		pattern = pattern.Replace("\\?", ".").Replace("\\*", ".*");
		pattern = "^" + pattern + "$";
		return Regex.IsMatch(input, pattern);
	}

	public static bool IsWildcardMatchWithOptions(string input, string pattern, RegexOptions options)
	{
		pattern = Regex.Escape(pattern);
		pattern = pattern.Replace("\\?", ".").Replace("\\*", ".*");
		pattern = "^" + pattern + "$";
		return Regex.IsMatch(input, pattern, options);
	}

	public static string ToWildcardPattern(string pattern)
	{
		return Regex.Escape(pattern).Replace("\\?", ".").Replace("\\*", ".*");
	}
}

using System.ComponentModel;

/// <summary>
/// The writing half of the ini file: the typed setters all store their value through Set.
/// </summary>
internal sealed partial class IniFile
{
	/// <summary>
	/// Used to set the value for a section and key, converted to text the way ConvertValue reads it back
	/// </summary>
	/// <typeparam name="T">The type of the value</typeparam>
	/// <param name="section">Section to set key in, created if missing</param>
	/// <param name="key">Key in section to save the value to; an earlier value is replaced</param>
	/// <param name="value">The value to save</param>
	public void Set<T>(string section, string key, T value)
	{
		this[section][key] = TypeDescriptor.GetConverter(typeof(T)).ConvertToString(value);
	}
}

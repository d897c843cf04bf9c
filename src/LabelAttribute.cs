/*
 * Attribute that stores one label string on a field or property, at most once per member; the
 * label stays writable after construction.
 */
using System;

[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
internal sealed class LabelAttribute : Attribute
{
	private string label;

	public LabelAttribute(string label)
	{
		this.label = label;
	}

	public string Label
	{
		get
		{
			return this.label;
		}
		set
		{
			this.label = value;
		}
	}
}

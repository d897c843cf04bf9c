/*
 * A license whose key is simply the licensed type's GUID.
 */
using System;
using System.ComponentModel;
internal sealed class TypeGuidLicense : License
{
	private Type licensedType;
	public TypeGuidLicense(Type type, LicenseUsageMode usageMode)
	{
		if (type == null)
		{
			// A null type is rejected at once, so LicenseKey can read GUID without a check.
			throw new NullReferenceException();
		}
		this.licensedType = type;
	}
	public override string LicenseKey
	{
		get
		{
			return this.licensedType.GUID.ToString();
		}
	}
	/// <summary>
	/// Holds no resources, so there is nothing to release.
	/// </summary>
	public override void Dispose()
	{
	}
}

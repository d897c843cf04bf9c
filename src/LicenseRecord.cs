/*
 * Holds a user's email, name, version and trial flag and packs them into a length-prefixed byte
 * record. Integers use BitConverter's machine byte order, and strings are UTF-16 ending in '*'.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
internal sealed class LicenseRecord
{
	private string email;
	private string name;
	private uint version;
	private bool isTrial;
	public string GetEmail()
	{
		return this.email;
	}
	public void SetEmail(string value)
	{
		this.email = value;
	}
	public string GetName()
	{
		return this.name;
	}
	public void SetName(string value)
	{
		this.name = value;
	}
	public uint GetVersion()
	{
		return this.version;
	}
	public void SetVersion(uint value)
	{
		this.version = value;
	}
	public bool GetIsTrial()
	{
		return this.isTrial;
	}
	public void SetIsTrial(bool value)
	{
		this.isTrial = value;
	}
	public List<byte> SerializeRecord()
	{
		List<byte> list = new List<byte>();
		byte[] formatBytes = BitConverter.GetBytes(1u);
		byte[] emailBytes = Encoding.Unicode.GetBytes(this.GetEmail() + '*');
		uint emailLength = (uint)emailBytes.Length;
		byte[] nameBytes = Encoding.Unicode.GetBytes(this.GetName() + '*');
		uint nameLength = (uint)nameBytes.Length;
		byte[] versionBytes = BitConverter.GetBytes(this.GetVersion());
		byte[] trialBytes = BitConverter.GetBytes(this.GetIsTrial() ? 1u : 0u);
		// 24 covers the six 4-byte integers, the total itself included. Email "a@b" becomes
		// "a@b*", 8 bytes, and name "Al" becomes "Al*", 6 bytes, giving 38. A null string still
		// writes "*", 2 bytes.
		uint totalLength = 24u + emailLength + nameLength;
		list.AddRange(BitConverter.GetBytes(totalLength));
		list.AddRange(formatBytes);
		list.AddRange(BitConverter.GetBytes(emailLength));
		list.AddRange(emailBytes);
		list.AddRange(BitConverter.GetBytes(nameLength));
		list.AddRange(nameBytes);
		list.AddRange(versionBytes);
		list.AddRange(trialBytes);
		return list;
	}
	public override string ToString()
	{
		// A null name or email is shown as empty, e.g. " <>" when both are null.
		return string.Format("{0} <{1}>", this.GetName() ?? string.Empty, this.GetEmail() ?? string.Empty);
	}
}

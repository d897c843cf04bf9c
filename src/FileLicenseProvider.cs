/*
 * Decides which license a component gets, preferring a license.dat installed on the machine and
 * falling back to a demo license when none can be loaded. GetLicense calls LoadInstalledLicense,
 * which tries the shared application-data file (skipped for trial builds) and then the file beside
 * the executable. ReadLicenseFile takes the owner and key from the first two lines, and
 * ValidateLicense cleans them. It rejects listed key hashes, slices the decoded key head into
 * fields and builds the TransmuteLicense. The assembly GUID is folded into the data handed to that
 * license, so a key is tied to this assembly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.ComponentModel;
using PrileDex.TransmutePro;
internal sealed class FileLicenseProvider : LicenseProvider
{
	/// <summary>
	/// Lowercase hex SHA-512 digests of normalized keys that are refused outright, filled once by
	/// the static constructor.
	/// </summary>
	private static List<string> revokedKeyHashes;
	static FileLicenseProvider()
	{
		revokedKeyHashes = new List<string>();
		revokedKeyHashes.Add("5acc54f94f73804f521759e864ed97d927919cb076fe0d425185afb97d4d7a9401caa43ec4374123205473038d39629c44cf3a7d14436fe8e08ed2105f4bbce1");
		revokedKeyHashes.Add("f66353391fbaa804b67c43db9c070f5278211bc88a1c4aec7b3291bd54557bf133e7d55ba27bda43ad2b3f6427f1c15f881713f12bab8d1f671b3180b56455fc");
	}
	private License CreateDemoLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
	{
		return new DemoLicense(type, context.UsageMode);
	}
	/// <summary>
	/// Returns null on any failure when allowExceptions is false; otherwise every failure is
	/// rethrown as a LicenseException carrying the resource message.
	/// </summary>
	private License LoadInstalledLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
	{
		try
		{
			string text = null;
			if (!AppInfo.IsTrial())
			{
				string sharedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), string.Format("Quasafen Software\\{0}\\license.dat", AppInfo.ProductName()));
				if (File.Exists(sharedPath))
				{
					text = sharedPath;
					// A shared file that exists but fails to parse is ignored so the
					// executable-folder copy still gets a chance.
					try
					{
						return FileLicenseProvider.ReadLicenseFile(text, type);
					}
					catch (Exception)
					{
					}
				}
			}
			string localPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "license.dat");
			// The missing-file exception is caught just below and converted, so its bare form
			// never reaches the caller.
			if (!File.Exists(localPath))
			{
				throw new LicenseException(type);
			}
			text = localPath;
			return FileLicenseProvider.ReadLicenseFile(text, type);
		}
		catch (Exception)
		{
			if (allowExceptions)
			{
				throw new LicenseException(type, instance, StringResources.GetString("333"));
			}
		}
		return null;
	}
	/// <summary>
	/// Exceptions from LoadInstalledLicense are swallowed here, so even with allowExceptions set a
	/// failed load ends in a demo license instead of an error.
	/// </summary>
	public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
	{
		License license = null;
		try
		{
			license = this.LoadInstalledLicense(context, type, instance, allowExceptions);
		}
		catch (Exception)
		{
		}
		if (license == null)
		{
			license = this.CreateDemoLicense(context, type, instance, allowExceptions);
		}
		return license;
	}
	internal static License ReadLicenseFile(string path, Type type)
	{
		string owner = null;
		string key = null;
		if (!File.Exists(path))
		{
			throw new FileNotFoundException(path);
		}
		using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
		{
			using (StreamReader reader = new StreamReader(stream))
			{
				owner = reader.ReadLine().Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\"", string.Empty);
				// The key loses dashes, spaces and quotes and is uppercased, so "ab-cd ef" becomes
				// "ABCDEF" before validation cleans it again.
				key = reader.ReadLine().ToUpper().Replace("-", string.Empty).Replace(" ", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\"", string.Empty).Trim();
			}
		}
		return FileLicenseProvider.ValidateLicense(owner, key, type);
	}
	internal static License ValidateLicense(string owner, string key, Type type)
	{
		LicenseEdition edition;
		string part1;
		string part2;
		string editionDigit;
		string decoded;
		int count;
		string part5;
		bool flag = false;
		owner = owner.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\"", string.Empty).Trim();
		key = key.ToUpper().Replace("-", string.Empty).Replace(" ", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\"", string.Empty).Trim();
		if (!string.IsNullOrEmpty(owner) && !string.IsNullOrEmpty(key))
		{
			// The hash is taken over the normalized key, so the same key typed with other dashes,
			// spacing or case still matches a listed entry.
			string keyHash = BitConverter.ToString(SHA512.Create().ComputeHash(Encoding.UTF8.GetBytes(key))).Replace("-", string.Empty).ToLowerInvariant();
			using (List<string>.Enumerator enumerator = FileLicenseProvider.revokedKeyHashes.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string revokedHash = enumerator.Current;
					if (string.Equals(keyHash, revokedHash, StringComparison.InvariantCultureIgnoreCase))
					{
						throw new LicenseException(type);
					}
				}
			}
			// Only the first 14 hex characters (7 bytes) are decoded. The rest of the key holds
			// the length-prefixed trailing block read at the end.
			decoded = StringHelpers.BytesToHex(StringMixer.smethod_1(StringHelpers.HexToBytes(key.Substring(0, 14)), StringHelpers.HexToBytes("54")));
			part1 = decoded.Substring(0, 2);
			part2 = decoded.Substring(2, 1);
			editionDigit = decoded.Substring(3, 1);
			// Digit 1 selects Standard and 2 Professional; any other digit throws
			// LicenseException, and a non-digit makes int.Parse throw FormatException.
			int editionNumber = int.Parse(editionDigit);
			edition = LicenseEdition.Standard;
			if (editionNumber != 1)
			{
				if (editionNumber != 2)
				{
					throw new LicenseException(type);
				}
				edition = LicenseEdition.Professional;
			}
			else
			{
				edition = LicenseEdition.Standard;
			}
		}
		else
		{
			throw new LicenseException(type);
		}
		string countHex = decoded.Substring(4, 3);
		// Three hex digits give 0 to 4095, e.g. "01F" gives 31.
		count = int.Parse(countHex, NumberStyles.HexNumber);
		part5 = decoded.Substring(7, 1);
		string part6 = decoded.Substring(8, 6);
		// Each field ends with CRLF, and the owner is uppercased so the result does not depend on
		// how the owner's name was cased.
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(part1).Append("\r\n");
		stringBuilder.Append(part2).Append("\r\n");
		stringBuilder.Append(editionDigit).Append("\r\n");
		stringBuilder.Append(countHex).Append("\r\n");
		stringBuilder.Append(owner.ToUpperInvariant()).Append("\r\n");
		stringBuilder.Append(FileLicenseProvider.GetAssemblyGuid().ToString("D").ToUpperInvariant()).Append("\r\n");
		string signedData = stringBuilder.ToString();
		string tail = key.Substring(14);
		// The two hex digits after position 14 give a byte count n, and the next 2n hex characters
		// are taken; for example "40" means 64 bytes, so 128 characters.
		int signatureLength = int.Parse(tail.Substring(0, 2), NumberStyles.HexNumber);
		string signature = tail.Substring(2, signatureLength * 2);
		return new TransmuteLicense(type, owner, part1, part2, edition, count, part5, part6, key, signedData, signature, flag);
	}
	private static Guid GetAssemblyGuid()
	{
		object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
		// A plain Exception is thrown when the assembly has no GuidAttribute.
		if (customAttributes.Length == 0)
		{
			throw new Exception();
		}
		return new Guid(((GuidAttribute)customAttributes[0]).Value);
	}
}

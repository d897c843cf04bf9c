using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// This class is used to read and write ini files 
/// into their corresponding NameValueCollections
/// </summary>
internal sealed partial class IniFile
{
	/// <summary>
	/// Used to help parse th ini file, its a Regular Expression that
	/// Strips comments and replaces multi-space(new lines and whitespace)
	/// lines/characters with a single new line character for our reader
	/// </summary>
	private static readonly Regex s_regexClean =
		new Regex(@"(^\s*;[\d\D]*?\r?\n)+|\r?\n(\s*\r?\n)*",
			RegexOptions.Compiled | RegexOptions.Multiline);

	/// <summary>
	/// Regular Expression that matches the section to retrieve
	/// as well as key and value sets to write to NameValueCollection
	/// </summary>
	private static readonly Regex s_regexMatch =
		new Regex(@"
                (?<IsSection>
                    ^\s*\[(?<SectionName>[^\]]+)?\]\s*$
                )
                |
                (?<IsKeyValue>
                    ^\s*(?<Key>[^=]+?)?\s*\=\s*(?<Value>[\d\D]*)$
                )",
			RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);

	/// <summary>
	/// Our Ini file content, accessed and separted by sections
	/// </summary>
	private Dictionary<string, NameValueCollection> m_dicContent = new Dictionary<string, NameValueCollection>();

	/// <summary>
	/// Constructor
	/// </summary>
	public IniFile()
	{
		// No stream is read here, so the instance starts with only the unnamed default section
		// that LoadStreamContent always creates.
		LoadStreamContent(null, null);
	}

	/// <summary>
	/// Constructor, we inform it the file we want to read from or write to
	/// </summary>
	/// <param name="filePath">File path to read/writer from or to</param>
	public IniFile(string filePath) :
		this(filePath, Encoding.UTF8)
	{
	}

	/// <summary>
	/// Constructor, we inform it the file we want to read from or write to, as well as file encoding
	/// </summary>
	/// <param name="filePath">File path to read/writer from or to</param>
	/// <param name="encoding">File Encoding for file path used</param>
	public IniFile(string filePath, Encoding encoding)
	{
		// OpenOrCreate creates an empty file when the path does not exist, which loads as an empty
		// configuration. FileShare.None locks the file only while it is read. The stream is
		// disposed afterwards, so saving needs the path again.
		using (FileStream file = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
		{
			// The encoding is not null-checked on this path. A null encoding makes
			// LoadStreamContent skip reading and leaves only the default section.
			LoadStreamContent(file, encoding);
		}
	}

	/// <summary>
	/// Constructor, we inform it the file stream we want to use to read from or write to
	/// </summary>
	/// <param name="stream">File stream to read/writer from or to</param>
	public IniFile(System.IO.Stream stream)
		: this(stream, Encoding.UTF8)
	{
	}

	/// <summary>
	/// Constructor, we inform it the file stream we want to use to read from or write to, and the file encoding
	/// </summary>
	/// <param name="stream">File stream to read/writer from or to</param>
	/// <param name="encoding">File Encoding for file stream</param>
	public IniFile(System.IO.Stream stream, Encoding encoding)
	{
		// Stream.Null is rejected like null, because reading it would only produce an empty
		// configuration.
		if (stream == null || stream == System.IO.Stream.Null)
		{
			throw new ArgumentNullException("stream");
		}

		// A null encoding would make LoadStreamContent silently skip the stream, so it is rejected
		// here instead.
		if (encoding == null)
		{
			throw new ArgumentNullException("encoding");
		}

		// The StreamReader inside LoadStreamContent disposes the caller's stream when it finishes,
		// so the stream cannot be reused after construction.
		LoadStreamContent(stream, encoding);
	}

	/// <summary>
	/// Does the actual loading and parsing of the file or stream content
	/// </summary>
	/// <param name="stream">The file or stream to use to load from</param>
	/// <param name="encoding">The encoding the file or stream is using</param>
	private void LoadStreamContent(System.IO.Stream stream, Encoding encoding)
	{
		// The empty-string section holds any pairs that appear before the first header. It is
		// always added first, and Save writes it without a header line.
		string section = string.Empty;
		//Our default section to Save to
		m_dicContent.Add(section, new NameValueCollection());
		//If provided with a stream/file to read and parse
		if (stream != null && encoding != null)
		{
			// Section names are lowercased before they are compared or stored, so "[Main]" and
			// "[main]" go into the same collection.
			string tmpsection;
			//Read in our section, key, and value pairs from our file or stream
			using (StreamReader reader = new StreamReader(stream, encoding))
			{
				//Strip comments and replace multispaces with new line characters
				string data = s_regexClean.Replace(reader.ReadToEnd(), "\n");
				//Post the results into a string array for ease of work
				string[] parts = data.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
				//Go through each line in our string array
				foreach (string line in parts)
				{
					//Get our regular expression to match a section, or a key and value
					Match match = s_regexMatch.Match(line);
					//If it matched
					if (match.Success)
					{
						//If this is a section we match
						if (match.Groups["IsSection"].Length > 0)
						{
							//Convert section to lowercase
							tmpsection = match.Groups["SectionName"].Value.ToLowerInvariant();
							//If this is a new section being read/parsed
							if (section != tmpsection)
							{
								//Make this our new current section
								section = tmpsection;
								// A header that repeats an earlier section switches back to that
								// section, so its keys merge into the existing collection rather
								// than replacing it.
								if (!m_dicContent.ContainsKey(tmpsection))
								{
									// Only the first occurrence of a section creates its
									// collection. A second Add for the same key would throw.
									m_dicContent.Add(tmpsection, new NameValueCollection());
								}
							}
						}
						//Else if this is a key and value pair we matcher
						else if (match.Groups["IsKeyValue"].Length > 0)
						{
							//Save the key and value to the current sections name value collection
							m_dicContent[section].Add(match.Groups["Key"].Value, match.Groups["Value"].Value);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Used to access a name value collection for a section
	/// </summary>
	/// <param name="section"></param>
	/// <returns>A name value collection for the section if non existant it is created</returns>
	public NameValueCollection this[string section]
	{
		// Reading this indexer creates a missing section. Even a lookup therefore adds the name to
		// GetSectionNames and makes Save write an empty "[name]" header.
		get
		{
			//Convert header to lower case for consitency accross the uses of the class
			section = section.ToLowerInvariant();
			//If the section is missing, add it
			if (!m_dicContent.ContainsKey(section))
			{
				// The key is the lowercased name, matching the form LoadStreamContent stores.
				m_dicContent.Add(section, new NameValueCollection());
			}
			//Return the name value collection for this section, its created if it was missing
			return m_dicContent[section];
		}
	}

	/// <summary>
	/// Used to retrieve all the available sections in our parsed or created ini file
	/// </summary>
	/// <returns>An array of all the available sections in your ini file</returns>
	public string[] GetSectionNames()
	{
		// The array always includes the unnamed default section as the empty string, so an
		// otherwise empty file still returns one entry.
		string[] sections = new string[m_dicContent.Count];//Instantiate our array
		// Names come back lowercased and in the dictionary's enumeration order.
		m_dicContent.Keys.CopyTo(sections, 0);//Copy our sections to our array
		//Return the secations we found
		return sections;
	}

	/// <summary>
	/// This is our method used to retrieve values for a section, key combination, we specify a default value that we will convert to our
	/// expected type for the value being read, and if we can't convert then we return that value, and if thats the case, what the
	/// value will be the default value
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to the requested value</param>
	/// <param name="type">Our value to convert to</param>
	/// <returns>value we found that was saved in the file converted to expected type</returns>
	public object ConvertValue(string section, string key, object value, Type type)
	{
		// The section must not be null, since it is lowercased before the lookup. Unlike the
		// indexer, a missing section is not created here.
		section = section.ToLowerInvariant();
		// A section that was never read or added yields the fallback without changing the content.
		if (!m_dicContent.ContainsKey(section))
		{
			return value;
		}
		// NameValueCollection joins repeated keys with commas. For example, "a=1" and "a=2" in one
		// section give "1,2", which does not convert to int, so the fallback is returned.
		string tmp = m_dicContent[section][key];
		// An empty value counts as absent, so "key=" with nothing after it returns the fallback
		// rather than converting the empty string.
		if (string.IsNullOrEmpty(tmp))
		{
			return value;
		}
		// The converter is looked up per call from the requested type; no converter is cached.
		TypeConverter converter = TypeDescriptor.GetConverter(type);
		if (converter == null)
		{
			return value;
		}
		// Types whose converter cannot read strings always return the fallback, however the value
		// is written.
		if (!converter.CanConvertFrom(typeof(string)))
		{
			return value;
		}
		try
		{
			// The result has the converter's type. For the typed getters this is the requested
			// type, so the cast in GetValueOr succeeds.
			return converter.ConvertFrom(tmp);
		}
		catch
		{
			// Every conversion failure, including an overflow such as "300" for a byte, falls back
			// to the given value instead of throwing.
			return value;
		}
	}

	/// <summary>
	/// This is our templated method used to retrieve values for a section, key combination, we specify a default value that we will convert to our
	/// expected templated type for the value being read, and if we can't convert then we return that value, and if thats the case, what the
	/// value will be the default value
	/// </summary>
	/// <typeparam name="T">Our templated type to conver the value to</typeparam>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to T</param>
	/// <returns>value we found that was saved in the file converted to expected type</returns>
	public T GetValueOr<T>(string section, string key, T value)
	{
		// The cast unboxes. The fallback is already a T, and the converter returns a T, so both
		// paths produce the requested type.
		return (T)this.ConvertValue(section, key, value, typeof(T));
	}

	/// <summary>
	/// Used to retrieve the value for a section and key converted to T, or the default of T
	/// </summary>
	/// <typeparam name="T">Our templated type to conver the value to</typeparam>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to expected type</returns>
	public T GetValueOrDefault<T>(string section, string key)
	{
		// For value types the fallback is zero or false. For reference types it is null.
		return this.GetValueOr<T>(section, key, default(T));
	}

	/// <summary>
	/// Used to get a boolean value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to bool</param>
	/// <returns>value we found that was saved in the file converted to a boolean</returns>
	public bool GetBooleanOr(string section, string key, bool value)
	{
		return this.GetValueOr<bool>(section, key, value);
	}

	/// <summary>
	/// Used to get a boolean value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a boolean</returns>
	public bool GetBoolean(string section, string key)
	{
		// A missing, empty or unconvertible value reads as false.
		return this.GetBooleanOr(section, key, false);
	}

	/// <summary>
	/// Used to get a byte value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to byte</param>
	/// <returns>value we found that was saved in the file converted to a byte</returns>
	public byte GetByteOr(string section, string key, byte value)
	{
		return GetValueOr<byte>(section, key, value);
	}

	/// <summary>
	/// Used to get a byte value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a byte</returns>
	public byte GetByte(string section, string key)
	{
		// The literal 0 is a constant that fits in byte, so it converts implicitly as the
		// fallback.
		return GetByteOr(section, key, 0);
	}

	/// <summary>
	/// Used to get a sbyte value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to sbyte</param>
	/// <returns>value we found that was saved in the file converted to a sbyte</returns>
	public sbyte GetSByteOr(string section, string key, sbyte value)
	{
		return GetValueOr<sbyte>(section, key, value);
	}

	/// <summary>
	/// Used to get a sbyte value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a sbyte</returns>
	public sbyte GetSByte(string section, string key)
	{
		return GetSByteOr(section, key, 0);
	}

	/// <summary>
	/// Used to get a short value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to short</param>
	/// <returns>value we found that was saved in the file converted to a short</returns>
	public short GetInt16Or(string section, string key, short value)
	{
		return GetValueOr<short>(section, key, value);
	}

	/// <summary>
	/// Used to get a short value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a short</returns>
	public short GetInt16(string section, string key)
	{
		return GetInt16Or(section, key, 0);
	}

	/// <summary>
	/// Used to get a ushort value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to ushort</param>
	/// <returns>value we found that was saved in the file converted to a ushort</returns>
	public ushort GetUInt16Or(string section, string key, ushort value)
	{
		return GetValueOr<ushort>(section, key, value);
	}

	/// <summary>
	/// Used to get a ushort value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a ushort</returns>
	public ushort GetUInt16(string section, string key)
	{
		return GetUInt16Or(section, key, 0);
	}

	/// <summary>
	/// Used to get am int value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to int</param>
	/// <returns>value we found that was saved in the file converted to a int</returns>
	public int GetInt32Or(string section, string key, int value)
	{
		return GetValueOr<int>(section, key, value);
	}

	/// <summary>
	/// Used to get am int value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a int</returns>
	public int GetInt32(string section, string key)
	{
		return GetInt32Or(section, key, 0);
	}

	/// <summary>
	/// Used to get an uint value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to uint</param>
	/// <returns>value we found that was saved in the file converted to a uint</returns>
	public uint GetUInt32Or(string section, string key, uint value)
	{
		return GetValueOr<uint>(section, key, value);
	}

	/// <summary>
	/// Used to get an uint value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a uint</returns>
	public uint GetUInt32(string section, string key)
	{
		return GetUInt32Or(section, key, 0);
	}

	/// <summary>
	/// Used to get an long value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to long</param>
	/// <returns>value we found that was saved in the file converted to a long</returns>
	public long GetInt64Or(string section, string key, long value)
	{
		return GetValueOr<long>(section, key, value);
	}

	/// <summary>
	/// Used to get an long value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a long</returns>
	public long GetInt64(string section, string key)
	{
		return GetInt64Or(section, key, 0);
	}

	/// <summary>
	/// Used to get an ulong value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to ulong</param>
	/// <returns>value we found that was saved in the file converted to a ulong</returns>
	public ulong GetUInt64Or(string section, string key, ulong value)
	{
		return GetValueOr<ulong>(section, key, value);
	}

	/// <summary>
	/// Used to get an long value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a ulong</returns>
	public ulong GetUInt64(string section, string key)
	{
		// The fallback is 0, so a negative or overflowing value reads as zero.
		return GetUInt64Or(section, key, 0);
	}

	/// <summary>
	/// Used to get a float value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to float</param>
	/// <returns>value we found that was saved in the file converted to a float</returns>
	public float GetSingleOr(string section, string key, float value)
	{
		return GetValueOr<float>(section, key, value);
	}

	/// <summary>
	/// Used to get a float value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a float</returns>
	public float GetSingle(string section, string key)
	{
		return GetSingleOr(section, key, 0);
	}

	/// <summary>
	/// Used to get a double value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to double</param>
	/// <returns>value we found that was saved in the file converted to a double</returns>
	public double GetDoubleOr(string section, string key, double value)
	{
		return GetValueOr<double>(section, key, value);
	}

	/// <summary>
	/// Used to get a double value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a double</returns>
	public double GetDouble(string section, string key)
	{
		return GetDoubleOr(section, key, 0);
	}

	/// <summary>
	/// Used to get a decimal value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to decimal</param>
	/// <returns>value we found that was saved in the file converted to a decimal</returns>
	public decimal GetDecimalOr(string section, string key, decimal value)
	{
		return GetValueOr<decimal>(section, key, value);
	}

	/// <summary>
	/// Used to get a decimal value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a decimal</returns>
	public decimal GetDecimal(string section, string key)
	{
		return GetDecimalOr(section, key, 0);
	}

	/// <summary>
	/// Used to get a DateTime value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <param name="value">Our value to return if we could not convert the value to DateTime</param>
	/// <returns>value we found that was saved in the file converted to a DateTime</returns>
	public DateTime GetDateTimeOr(string section, string key, DateTime value)
	{
		return GetValueOr<DateTime>(section, key, value);
	}

	/// <summary>
	/// Used to get a DateTime value declaired in the file for declared section and key
	/// </summary>
	/// <param name="section">Section to get key and value from</param>
	/// <param name="key">Key in section to retrieve value for</param>
	/// <returns>value we found that was saved in the file converted to a DateTime</returns>
	public DateTime GetDateTime(string section, string key)
	{
		// DateTime.MinValue marks a missing or unparseable date, because DateTime has no null.
		return GetDateTimeOr(section, key, DateTime.MinValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our boolean value we wish to save in our section and key</param>
	public void SetBoolean(string section, string key, bool pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our byte value we wish to save in our section and key</param>
	public void SetByte(string section, string key, byte pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our sbyte value we wish to save in our section and key</param>
	public void SetSByte(string section, string key, sbyte pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our short value we wish to save in our section and key</param>
	public void SetInt16(string section, string key, short pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our int value we wish to save in our section and key</param>
	public void SetInt32(string section, string key, int pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our long value we wish to save in our section and key</param>
	public void SetInt64(string section, string key, long pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our ushort value we wish to save in our section and key</param>
	public void SetUInt16(string section, string key, ushort pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our uint value we wish to save in our section and key</param>
	public void SetUInt32(string section, string key, uint pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our ulong value we wish to save in our section and key</param>
	public void SetUInt64(string section, string key, ulong pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our float value we wish to save in our section and key</param>
	public void SetSingle(string section, string key, float pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our double value we wish to save in our section and key</param>
	public void SetDouble(string section, string key, double pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our decimal value we wish to save in our section and key</param>
	public void SetDecimal(string section, string key, decimal pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to set the value for a section and key in the ini file
	/// </summary>
	/// <param name="section">Section to set key in</param>
	/// <param name="key">Key in section to set save wthe value to</param>
	/// <param name="pValue">Our DateTime value we wish to save in our section and key</param>
	public void SetDateTime(string section, string key, DateTime pValue)
	{
		this.Set(section, key, pValue);
	}

	/// <summary>
	/// Used to check if our ini file contains the section
	/// </summary>
	/// <param name="section">Section we are checking for in the ini file</param>
	/// <returns>True if the section has been declared in the ini file</returns>
	public bool ContainsSection(string section)
	{
		// Names are lowercased here too, so the check is case-insensitive and, unlike the indexer,
		// adds nothing.
		return m_dicContent.ContainsKey(section.ToLowerInvariant());
	}

	/// <summary>
	/// Used to check if the section and key has been saved to the section name value pair
	/// </summary>
	/// <param name="section">Section to check for the key in</param>
	/// <param name="key">Key to check for in section</param>
	/// <returns>True the section contains the key in its name value collection</returns>
	public bool ContainsValue(string section, string key)
	{
		// The section is lowercased to match the stored names, so callers may pass any casing.
		section = section.ToLowerInvariant();
		// A key whose value is empty is reported as absent. This matches ConvertValue returning
		// the fallback and Save dropping the pair.
		return m_dicContent.ContainsKey(section) && !string.IsNullOrEmpty(m_dicContent[section][key]);
	}

	/// <summary>
	/// Used save the file, including all sections and key value pairs we modified or added to the ini file instance
	/// </summary>
	/// <param name="filePath">The file path to save the file to</param>
	public void Save(string filePath)
	{
		Save(filePath, Encoding.UTF8);
	}

	/// <summary>
	/// Used save the file, including all sections and key value pairs we modified or added to the ini file instance using a specified encoding
	/// </summary>
	/// <param name="filePath">The file path to save the file to</param>
	/// <param name="encoding">The encoding to save the file in</param>
	public void Save(string filePath, Encoding encoding)
	{
		// FileMode.Create truncates an existing file, so only what is in memory survives. Comments
		// and unparsed lines from the original file are lost.
		using (FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
		{
			Save(file, encoding);
		}
	}

	/// <summary>
	/// Used save the file, including all sections and key value pairs we modified or added to the ini file instance
	/// </summary>
	/// <param name="stream">The stream to save the the ini file to, using a UTF8 encoding</param>
	public void Save(System.IO.Stream stream)
	{
		Save(stream, Encoding.UTF8);
	}

	/// <summary>
	/// Used save the file, including all sections and key value pairs we modified or added to the ini file instance using the specified encoding
	/// </summary>
	/// <param name="stream">The stream to save the the ini file to, using specified Encoding</param>
	/// <param name="encoding">The encoding to save the file in</param>
	public void Save(System.IO.Stream stream, Encoding encoding)
	{
		// Stream.Null is refused, since writing to it would silently discard the configuration.
		if (stream == null || stream == System.IO.Stream.Null)
		{
			throw new ArgumentNullException("stream");
		}
		if (encoding == null)
		{
			throw new ArgumentNullException("encoding");
		}
		// Disposing the writer also closes the caller's stream, so the stream cannot be used after
		// saving.
		using (StreamWriter writer = new StreamWriter(stream, encoding))
		{
			foreach (var entry in m_dicContent)
			{
				// The unnamed section gets no header. Its pairs must come before any header to
				// load back into the default section.
				if (!string.IsNullOrEmpty(entry.Key))
				{
					// Names are written in lowercase, because that is how they were stored.
					writer.WriteLine("[{0}]", entry.Key);
				}
				NameValueCollection nvc = entry.Value;
				// Repeated keys appear once in Keys, and their joined value is written as a single
				// comma-separated line.
				foreach (var k in nvc.Keys)
				{
					// Keys are enumerated as objects; a null key is skipped by the check below.
					string key = k as string;
					if (!string.IsNullOrEmpty(key))
					{
						string value = nvc[key];
						// Pairs with empty values are dropped. Setting a value to the empty string
						// removes the key from the saved file.
						if (!string.IsNullOrEmpty(value))
						{
							writer.WriteLine("{0}={1}", key, value);
						}
					}
				}
			}
			// Everything is flushed before dispose closes the stream.
			writer.Flush();
		}
	}
}

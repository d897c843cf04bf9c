using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;

internal sealed class FavoriteOrder
{
	public FavoriteOrder()
	{
		this.SetEntries(new List<LicenseRecord>());
	}

	public void Load(byte[] data, uint depth)
	{
		this.GetEntries().Clear();
		using (MemoryStream stream = new MemoryStream(data))
		using (BinaryReader reader = new BinaryReader(stream, Encoding.Unicode))
		{
			byte[] header = reader.ReadBytes(12);
			if (!this.GetHeader().ToArray().SequenceEqual(header))
			{
				throw new InvalidDataException();
			}
			uint size = reader.ReadUInt32();
			if (header.Length + (long)size != stream.Length)
			{
				throw new InvalidDataException();
			}
			reader.ReadBytes(4);
			uint count = reader.ReadUInt32();
			for (uint i = 0; i < count; i++)
			{
				LicenseRecord entry = new LicenseRecord();
				reader.ReadUInt32();
				reader.ReadBytes(4);
				string first = FavoriteOrder.ReadMarkedString(reader);
				string second = FavoriteOrder.ReadMarkedString(reader);
				reader.ReadBytes(4);
				uint flag = reader.ReadUInt32();
				entry.SetEmail(first);
				entry.SetName(second);
				entry.SetVersion(depth);
				entry.SetIsTrial(flag == 1u);
				this.GetEntries().Add(entry);
			}
			if (stream.Position != stream.Length)
			{
				throw new InvalidDataException();
			}
		}
	}

	private static string ReadMarkedString(BinaryReader reader)
	{
		uint length = reader.ReadUInt32();
		if (length == 0u)
		{
			return null;
		}
		string value = Encoding.Unicode.GetString(reader.ReadBytes((int)length));
		if (!value.EndsWith("*"))
		{
			throw new InvalidDataException();
		}
		return value.Substring(0, value.Length - 1);
	}

	private List<byte> GetHeader()
	{
		List<byte> header = new List<byte>();
		header.AddRange(BitConverter.GetBytes(12u));
		header.AddRange(BitConverter.GetBytes(10u));
		header.AddRange(BitConverter.GetBytes(0u));
		return header;
	}

	public List<byte> Serialize()
	{
		List<byte> result = new List<byte>();
		List<byte> body = new List<byte>();
		for (int i = 0; i < this.GetEntries().Count; i++)
		{
			body.AddRange(this.GetEntries()[i].SerializeRecord());
		}
		byte[] bodyBytes = body.ToArray();
		result.AddRange(this.GetHeader());
		result.AddRange(BitConverter.GetBytes((uint)(12 + bodyBytes.Length)));
		result.AddRange(BitConverter.GetBytes(1u));
		result.AddRange(BitConverter.GetBytes((uint)this.GetEntries().Count));
		result.AddRange(bodyBytes);
		return result;
	}

	public List<LicenseRecord> GetEntries()
	{
		return this.entries;
	}

	protected void SetEntries(List<LicenseRecord> value)
	{
		this.entries = value;
	}

	private List<LicenseRecord> entries;
}

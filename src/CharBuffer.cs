using System;

internal sealed class CharBuffer
{
	public CharBuffer()
	{
		this.buffer = CharBuffer.Empty;
	}

	public CharBuffer(int capacity)
	{
		this.buffer = new char[capacity];
	}

	public int GetPosition()
	{
		return this.position;
	}

	public void SetPosition(int value)
	{
		this.position = value;
	}

	public void Append(char value)
	{
		if (this.position + 1 > this.buffer.Length)
		{
			this.Grow(1);
		}
		char[] array = this.buffer;
		int index = this.position;
		this.position = index + 1;
		array[index] = value;
	}

	public void Reset()
	{
		this.buffer = CharBuffer.Empty;
		this.position = 0;
	}

	private void Grow(int extra)
	{
		char[] array = new char[this.position + extra * 2];
		Array.Copy(this.buffer, array, this.position);
		this.buffer = array;
	}

	public override string ToString()
	{
		return this.Substring(0, this.position);
	}

	public string Substring(int start, int length)
	{
		return new string(this.buffer, start, length);
	}

	private char[] buffer;

	private int position;

	private static char[] Empty = new char[0];
}

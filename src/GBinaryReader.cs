/*
 * Decodes a byte buffer as big-endian integers and int32-length-prefixed UTF-8 strings; each read
 * starts at position and moves it past the bytes used.
 */
using System.Text;

/// <summary>
/// Reads big-endian integers and int32-length UTF-8 strings from buff, advancing position.
/// </summary>
public class GBinaryReader
{
	public byte[] buff;

	public int position;

	public GBinaryReader(byte[] buff)
	{
		this.buff = buff;
	}

	private long read(int size)
	{
		long ret = 0;
		for (int i = 0; i < size; i++)
		{
			// Each byte shifts in below the earlier ones: bytes 01 02 give 0x0102, which is 258.
			ret = ret << 8 | buff[position++];
		}
		return ret;
	}

	public int ReadInt32()
	{
		return (int)read(4);
	}

	public short ReadInt16()
	{
		return (short)read(2);
	}

	public long ReadInt64()
	{
		return read(8);
	}

	public string ReadString()
	{
		int len = ReadInt32();
		string ret = Encoding.UTF8.GetString(buff, position, len);
		position += len;
		return ret;
	}
}

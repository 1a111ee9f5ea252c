using System;
using System.Collections;
using System.IO;
using System.Text;

/// <summary>
/// The binary wire format, all integers big-endian. Frame: int32 msgId | int32 body length | body.
/// A request body is the sender's slots in order; a reply body is int32 bigFlag | int32 sizeCode |
/// int32 MsgId | int32 ErrorCode | struct | int32 state (no state for MsgId 29).
/// Slots: "int", "short", "long", "string" (int32 byte count + UTF-8), list (int32 count + elements),
/// nested struct (in place).
/// </summary>
public static class BinaryProtocol
{
	public static byte[] EncodeRemoteMessage(IRemoteSender sender)
	{
		MemoryStream body = new MemoryStream();
		WriteStruct(body, sender);
		return frame(sender.msgId, body);
	}

	public static RemoteMessageVO DecodeRemoteMessage(GBinaryReader reader, int sizeCode, bool isStarted)
	{
		int msgId = reader.ReadInt32();
		int errorCode = reader.ReadInt32();
		IRemoteStruct data = RemoteDecoders.messageDic[msgId].CreateMsgData();
		ReadStruct(reader, data);
		return new RemoteMessageVO(msgId, errorCode, data);
	}

	/// <summary>
	/// Fills st's slots from reader: scalars become int/short/long/string, list elements come from
	/// CreateListValueST or else the list's element type, nested structs are read in place.
	/// </summary>
	public static void ReadStruct(GBinaryReader reader, IRemoteStruct st)
	{
		object[] fields = st.getFieldList;
		for (int i = 0; i < fields.Length; i++)
		{
			if (fields[i] is IList)
			{
				IList list = (IList)fields[i];
				Type type = list.GetType().GetGenericArguments()[0];
				string tag = type == typeof(int) ? "int" : type == typeof(short) ? "short" : type == typeof(long) ? "long" : "string";
				int count = reader.ReadInt32();
				for (int j = 0; j < count; j++)
				{
					IRemoteStruct item = st.CreateListValueST(i);
					if (item == null)
					{
						list.Add(readValue(reader, tag));
					}
					else
					{
						ReadStruct(reader, item);
						list.Add(item);
					}
				}
			}
			else if (fields[i] is IRemoteStruct)
				ReadStruct(reader, (IRemoteStruct)fields[i]);
			else
				fields[i] = readValue(reader, (string)fields[i]);
		}
	}

	/// <summary>
	/// Writes st's slots in order; a slot still holding its tag (never set) is written as 0 or "".
	/// </summary>
	public static void WriteStruct(Stream stream, IRemoteStruct st)
	{
		object[] fields = st.getFieldList;
		object[] tags = null;
		for (int i = 0; i < fields.Length; i++)
		{
			object value = fields[i];
			if (value is string)
			{
				if (tags == null)
					tags = ((IRemoteStruct)Activator.CreateInstance(st.GetType())).getFieldList;
				if (ReferenceEquals(value, tags[i]))
					value = (string)value == "int" ? 0 : (string)value == "short" ? (short)0 : (string)value == "long" ? 0L : (object)"";
			}
			writeValue(stream, value);
		}
	}

	private static object readValue(GBinaryReader reader, string tag)
	{
		switch (tag)
		{
		case "int":
			return reader.ReadInt32();
		case "short":
			return reader.ReadInt16();
		case "long":
			return reader.ReadInt64();
		}
		return reader.ReadString();
	}

	private static void writeValue(Stream stream, object value)
	{
		if (value is int)
			writeInt(stream, (int)value, 4);
		else if (value is short)
			writeInt(stream, (short)value, 2);
		else if (value is long)
			writeInt(stream, (long)value, 8);
		else if (value is string)
		{
			byte[] bytes = Encoding.UTF8.GetBytes((string)value);
			writeInt(stream, bytes.Length, 4);
			stream.Write(bytes, 0, bytes.Length);
		}
		else if (value is IList)
		{
			writeInt(stream, ((IList)value).Count, 4);
			foreach (object item in (IList)value)
				writeValue(stream, item);
		}
		else
			WriteStruct(stream, (IRemoteStruct)value);
	}

	private static void writeInt(Stream stream, long value, int size)
	{
		for (int i = size - 1; i >= 0; i--)
			stream.WriteByte((byte)(value >> 8 * i));
	}

	private static byte[] frame(int msgId, MemoryStream body)
	{
		MemoryStream ret = new MemoryStream();
		writeInt(ret, msgId, 4);
		writeInt(ret, body.Length, 4);
		body.WriteTo(ret);
		return ret.ToArray();
	}
}

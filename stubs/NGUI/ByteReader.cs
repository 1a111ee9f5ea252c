// Stands in for NGUI's ByteReader and BetterList: reads text line by line and CSV record by record.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class BetterList<T>
{
	readonly List<T> items = new List<T>();
	public int size { get { return items.Count; } }
	public T this[int i] { get { return items[i]; } set { items[i] = value; } }
	public void Add(T item) { items.Add(item); }
}

public class ByteReader
{
	readonly string text;
	int pos;

	public ByteReader(byte[] bytes) { text = Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'); }
	public ByteReader(TextAsset asset) : this(asset.bytes) { }

	void SkipLineEnd()
	{
		if (pos < text.Length && text[pos] == '\r') pos++;
		if (pos < text.Length && text[pos] == '\n') pos++;
	}

	/// <summary>The next line without its line end, or null at the end.</summary>
	public string ReadLine()
	{
		if (pos >= text.Length) return null;
		int end = text.IndexOfAny(new[] { '\r', '\n' }, pos);
		if (end < 0) end = text.Length;
		string line = text.Substring(pos, end - pos);
		pos = end;
		SkipLineEnd();
		return line;
	}

	/// <summary>
	/// The cells of the next record, or null at the end; blank lines are skipped. A quoted cell may hold commas and
	/// line ends; its outer quotes go, its doubled quotes stay doubled (CSVReader undoubles them).
	/// </summary>
	public BetterList<string> ReadCSV()
	{
		while (pos < text.Length && (text[pos] == '\r' || text[pos] == '\n')) pos++;
		if (pos >= text.Length) return null;
		BetterList<string> cells = new BetterList<string>();
		StringBuilder cell = new StringBuilder();
		bool quoted = false, wasQuoted = false;
		for (; pos < text.Length; pos++)
		{
			char c = text[pos];
			if (quoted)
			{
				if (c != '"') cell.Append(c);
				else if (pos + 1 < text.Length && text[pos + 1] == '"') { cell.Append("\"\""); pos++; }
				else quoted = false;
			}
			else if (c == '"' && cell.Length == 0 && !wasQuoted) quoted = wasQuoted = true;
			else if (c == ',') { cells.Add(cell.ToString()); cell.Clear(); wasQuoted = false; }
			else if (c == '\r' || c == '\n') break;
			else cell.Append(c);
		}
		SkipLineEnd();
		cells.Add(cell.ToString());
		return cells;
	}
}

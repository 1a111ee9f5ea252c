/*
 * Parses CSV text, given as bytes or a TextAsset, into a table keyed by column name. The first row
 * read by ByteReader.ReadCSV gives the column names, and each later row adds one cell to every
 * column list, until ReadCSV returns null. GetNum then reports the row count, and GetTableValue
 * reads one cell by 1-based row number and column name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CSVReader
{
	public string m_strFileName;

	/// <summary>
	/// Column name to its cells, one per data row, so after loading every list has the same length.
	/// </summary>
	private Dictionary<string, List<string>> m_dictTable = new Dictionary<string, List<string>>();

	private int m_count;

	public CSVReader(string strFileName, object csvOb)
	{
		this.m_strFileName = strFileName;
		this.OnCSVLoad(csvOb);
	}

	public CSVReader(byte[] bytes)
	{
		this.OnCSVLoad(bytes);
	}

	private void OnCSVLoad(byte[] bytes)
	{
		ByteReader byteReader = new ByteReader(bytes);
		BetterList<string> betterList = byteReader.ReadCSV();
		for (int i = 0; i < betterList.size; i++)
		{
			// Dictionary.Add throws on a repeated header name, so column names must be unique.
			this.m_dictTable.Add(betterList[i], new List<string>());
		}
		string firstColumn = betterList[0];
		betterList = byteReader.ReadCSV();
		while (betterList != null)
		{
			int column = 0;
			// Cell i goes to the i-th column added, which relies on the dictionary enumerating in
			// header order.
			foreach (KeyValuePair<string, List<string>> current in this.m_dictTable)
			{
				string item = string.Empty;
				// Short rows are padded with empty strings, and cells past the header count are
				// dropped: with 3 columns, a 2-cell row gives the third column "".
				if (column <= betterList.size - 1)
				{
					// Doubled quotes inside a cell become single quotes.
					item = betterList[column].Replace("\"\"", "\"");
				}
				current.Value.Add(item);
				column++;
			}
			betterList = byteReader.ReadCSV();
		}
		byteReader.ReadLine();
		this.m_count = this.m_dictTable[firstColumn].Count;
	}

	private void OnCSVLoad(object CSVOb)
	{
		// Any object that is not a TextAsset reaches ByteReader as null.
		ByteReader byteReader = new ByteReader(CSVOb as TextAsset);
		BetterList<string> betterList = byteReader.ReadCSV();
		for (int i = 0; i < betterList.size; i++)
		{
			this.m_dictTable.Add(betterList[i], new List<string>());
		}
		string firstColumn = betterList[0];
		betterList = byteReader.ReadCSV();
		while (betterList != null)
		{
			int column = 0;
			foreach (KeyValuePair<string, List<string>> current in this.m_dictTable)
			{
				string item = string.Empty;
				if (column <= betterList.size - 1)
				{
					item = betterList[column].Replace("\"\"", "\"");
				}
				current.Value.Add(item);
				column++;
			}
			betterList = byteReader.ReadCSV();
		}
		byteReader.ReadLine();
		this.m_count = this.m_dictTable[firstColumn].Count;
	}

	public int GetNum()
	{
		return this.m_count;
	}

	public string GetTableValue(int nID, string strColumnName)
	{
		string result = null;
		List<string> list;
		if (this.m_dictTable.TryGetValue(strColumnName, out list))
		{
			// Row numbers are 1-based: nID 1 reads list[0], and 0 or anything above GetNum throws
			// ArgumentOutOfRangeException. An unknown column returns null.
			result = list[nID - 1];
		}
		return result;
	}
}

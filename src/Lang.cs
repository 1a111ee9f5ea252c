using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The UI strings by key, read on first use from Resources/Lang/lang (lines "key=value", {0} placeholders).
/// </summary>
public class Lang
{
	private static Dictionary<string, string> mDic;

	/// <summary>
	/// The text of key, formatted with args when any are given; an unknown key gives the key itself.
	/// </summary>
	public static string Get(string key, params object[] args)
	{
		if (mDic == null)
		{
			mDic = new Dictionary<string, string>();
			foreach (string line in (Resources.Load("Lang/lang") as TextAsset).text.Split('\n'))
			{
				int i = line.IndexOf('=');
				if (i > 0)
				{
					mDic[line.Substring(0, i)] = line.Substring(i + 1).TrimEnd('\r');
				}
			}
		}
		string text;
		if (!mDic.TryGetValue(key, out text))
		{
			return key;
		}
		return args.Length > 0 ? string.Format(text, args) : text;
	}
}

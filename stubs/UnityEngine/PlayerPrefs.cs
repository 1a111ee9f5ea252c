// Stands in for UnityEngine.PlayerPrefs: keys kept in a JSON file (env PLAYERPREFS_FILE, default playerprefs.prefs in the working folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;
		static string loadedFrom;
		static string FileName { get { string f = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"); return string.IsNullOrEmpty(f) ? "playerprefs.prefs" : f; } }
		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null || loadedFrom != FileName)
				{
					loadedFrom = FileName;
					prefs = File.Exists(loadedFrom) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(loadedFrom)) : new Dictionary<string, string>();
				}
				return prefs;
			}
		}
		static void Write() { File.WriteAllText(loadedFrom, JsonSerializer.Serialize(prefs)); }

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static string GetString(string key) { return Prefs.TryGetValue(key, out string v) ? v : ""; }
		public static int GetInt(string key) { return Prefs.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }
		/// <summary>
		/// Each set writes the file at once; Unity keeps changes in memory until PlayerPrefs.Save
		/// or quit.
		/// </summary>
		public static void SetString(string key, string value) { Prefs[key] = value; Write(); }
		public static void SetInt(string key, int value) { Prefs[key] = value.ToString(); Write(); }
		public static void DeleteKey(string key) { if (Prefs.Remove(key)) Write(); }
	}
}

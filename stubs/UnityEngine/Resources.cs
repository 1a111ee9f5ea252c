// Stands in for UnityEngine.Resources: assets read from Resources/ under the program folder (text files, prefab files, blank art).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly string[] textKinds = { ".txt", ".csv", ".json", ".bytes" };

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type type)
		{
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string dir = Path.GetDirectoryName(full), file = Path.GetFileName(full);
			string[] found = Directory.Exists(dir) ? Directory.GetFiles(dir, file + ".*") : new string[0];
			Array.Sort(found);
			Object asset = null;
			foreach (string f in found)
			{
				if (Path.GetFileNameWithoutExtension(f) != file) continue;
				string ext = Path.GetExtension(f).ToLowerInvariant();
				if (cache.TryGetValue(f, out asset) && type.IsInstanceOfType(asset)) return asset;
				if (ext == ".prefab" && type.IsAssignableFrom(typeof(GameObject))) asset = Prefab.Load(file, File.ReadAllLines(f));
				else if (Array.IndexOf(textKinds, ext) >= 0 && type.IsAssignableFrom(typeof(TextAsset))) asset = new TextAsset(File.ReadAllBytes(f));
				else asset = null;
				if (asset != null) { asset.name = file; return cache[f] = asset; }
			}
			string key = path + "|" + type.FullName;
			if (cache.TryGetValue(key, out asset)) return asset;
			// A missing asset of another Object type, with Texture made a Texture2D, comes back as
			// a blank new object here, where Unity's Resources.Load gives null.
			if (type != typeof(Object) && typeof(Object).IsAssignableFrom(type) && !typeof(GameObject).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && type != typeof(TextAsset))
			{
				asset = (Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type, true);
				asset.name = file;
				return cache[key] = asset;
			}
			return null;
		}
		public static void UnloadUnusedAssets() { }
	}
}

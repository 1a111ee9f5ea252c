// Stands in for Unity prefabs: a text file of root components and `child a/b [Component ...]` lines; Instantiate copies a template.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Prefab
	{
		const int FillDepth = 3;
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		internal static GameObject Load(string name, string[] lines)
		{
			GameObject root = new GameObject(name, true);
			List<Component> added = new List<Component>();
			foreach (string raw in lines)
			{
				string[] words = raw.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) continue;
				GameObject target = words[0] == "child" && words.Length > 1 ? Child(root, words[1]) : root;
				foreach (string w in target == root ? words : words.Skip(2)) added.Add(Add(target, ResolveType(w)));
			}
			foreach (Component c in added) Fill(c, 0);
			return root;
		}

		static GameObject Child(GameObject root, string path)
		{
			Transform t = root.transform;
			foreach (string part in path.Split('/'))
			{
				Transform next = t.Find(part);
				if (next == null) { next = new GameObject(part, true).transform; next.SetParent(t, false); }
				t = next;
			}
			return t.gameObject;
		}

		static Component Add(GameObject go, Type type) { return go.GetComponent(type) ?? go.AddComponent(type); }

		static Type ResolveType(string name)
		{
			if (types.TryGetValue(name, out Type found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type t in a.GetTypes())
					if (found == null && (t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t)) found = t;
			return types[name] = found ?? throw new InvalidOperationException("Prefab component type not found: " + name);
		}

		static void Fill(Component c, int depth)
		{
			if (depth >= FillDepth || c is Transform) return;
			List<Component> added = new List<Component>();
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.DeclaringType.Assembly == typeof(Object).Assembly || f.GetValue(c) != null) continue;
				Type ft = f.FieldType;
				if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && typeof(Object).IsAssignableFrom(ft.GetGenericArguments()[0])) { f.SetValue(c, Activator.CreateInstance(ft)); continue; }
				if (ft != typeof(GameObject) && !(typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && ft != typeof(Component) && ft != typeof(Behaviour) && ft != typeof(MonoBehaviour))) continue;
				// An empty public GameObject or concrete component field is given a child of its
				// name here, so it is never null as an unassigned field of a Unity prefab would
				// be.
				GameObject child = FindDeep(c.transform, f.Name)?.gameObject;
				if (child == null) { child = new GameObject(f.Name, true); child.transform.SetParent(c.transform, false); }
				if (ft == typeof(GameObject)) { f.SetValue(c, child); continue; }
				Component value = child.GetComponent(ft);
				if (value == null) added.Add(value = child.AddComponent(ft));
				f.SetValue(c, value);
			}
			foreach (Component a in added) Fill(a, depth + 1);
		}

		static Transform FindDeep(Transform t, string name)
		{
			foreach (Transform ch in t.children) if (ch.name == name) return ch;
			foreach (Transform ch in t.children) { Transform r = FindDeep(ch, name); if (r != null) return r; }
			return null;
		}

		internal static GameObject Instantiate(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy(original, null, map);
			foreach (KeyValuePair<Object, Object> p in map) if (p.Key is Component from) CopyFields(from, (Component)p.Value, map);
			if (original.activeSelf) copy.SetActive(true);
			return copy;
		}

		static GameObject Copy(GameObject from, Transform parent, Dictionary<Object, Object> map)
		{
			// Every copy keeps its source's name; Unity's Instantiate adds (Clone) to the root's
			// name.
			GameObject to = new GameObject(from.name);
			if (parent == null) to.SetActive(false);
			else { to.transform.SetParent(parent, false); to.SetActive(from.activeSelf); }
			map[from] = to;
			foreach (Component c in from.components) map[c] = c is Transform ? to.transform : to.AddNew(c.GetType());
			foreach (Transform ch in from.transform.children) Copy(ch.gameObject, to.transform, map);
			return to;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Transform ft) { Transform tt = (Transform)to; tt.localPosition = ft.localPosition; tt.localScale = ft.localScale; return; }
			if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.IsPublic || t.Assembly == typeof(Object).Assembly) && Saved(f.FieldType)) f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static bool Saved(Type t)
		{
			if (t.IsArray) return Saved(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Saved(t.GetGenericArguments()[0]);
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t);
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (v is IList list && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
			{
				IList copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in list) copy.Add(Remap(e, map));
				return copy;
			}
			return v;
		}
	}
}

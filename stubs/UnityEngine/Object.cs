// Stands in for UnityEngine.Object: engine objects with Unity's null test for destroyed ones, Destroy, Instantiate and lookups.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		readonly int id = ++lastId;
		internal bool destroyed;
		string objName;
		public virtual string name { get { return objName ?? ""; } set { objName = value; } }
		public override int GetHashCode() { return id; }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && !this; }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { bool an = !a, bn = !b; return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object o) { if (o) PlayerLoop.QueueDestroy(o); }
		public static Object Instantiate(Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			// Only GameObjects can be cloned here, since any other Object fails the cast, while
			// Unity's Instantiate also copies components and assets.
			return Prefab.Instantiate((GameObject)original);
		}
		public static T FindObjectOfType<T>() where T : Object { T[] all = FindObjectsOfType<T>(); return all.Length > 0 ? all[0] : null; }
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in GameObject.live) if (go.activeInHierarchy) foreach (Component c in go.components) if (c is T t && c) found.Add(t);
			return found.ToArray();
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}
}

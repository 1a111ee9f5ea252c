// Stands in for UnityEngine.Object: engine objects with Unity's null test for destroyed ones, Destroy and Instantiate.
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
		public int GetInstanceID() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override int GetHashCode() { return id; }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && !this; }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { bool an = !a, bn = !b; return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object o) { if (o) PlayerLoop.QueueDestroy(o); }
		public static void Destroy(Object o, float t) { if (o) PlayerLoop.QueueDestroy(o, t); }
		public static void DestroyImmediate(Object o) { if (o) PlayerLoop.DestroyNow(o); }
		public static void DontDestroyOnLoad(Object o) { }
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static Object Instantiate(Object original)
		{
			if (original is GameObject go) return Prefab.Instantiate(go);
			if (original is Component c) return Prefab.Instantiate(c.gameObject).GetComponent(c.GetType());
			Object copy = (Object)original.MemberwiseClone();
			copy.objName = original.name + "(Clone)";
			return copy;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Instantiate(original);
			Transform t = o is GameObject g ? g.transform : (o as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in GameObject.live) if (go.activeInHierarchy) { Component c = go.GetComponent(type); if (c) return c; }
			return null;
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}
}

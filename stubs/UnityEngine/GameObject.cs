// Stands in for UnityEngine.GameObject: a named object with a Transform, components and active flags.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool isPrefab;
		bool active = true;
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) { this.name = name; AddNew(typeof(Transform)); live.Add(this); }
		public GameObject(string name, params Type[] components) : this(name) { foreach (Type t in components) AddComponent(t); }
		internal GameObject(string name, bool prefab) { this.name = name; isPrefab = prefab; AddNew(typeof(Transform)); }

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && !isPrefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (activeInHierarchy != was) PlayerLoop.ActivationChanged(this, !was);
		}

		internal Component AddNew(Type type, bool require = false)
		{
			if (require)
				foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
					if (GetComponent(r.type) == null) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = AddNew(type, true);
			if (c is MonoBehaviour mb && activeInHierarchy) PlayerLoop.Wake(mb);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c) && c) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type && c) return c;
			return null;
		}
		public T[] GetComponents<T>() { List<T> l = new List<T>(); Collect(l, false, true); return l.ToArray(); }
		public T GetComponentInChildren<T>() { List<T> l = new List<T>(); Collect(l, false, false); return l.Count > 0 ? l[0] : default(T); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { List<T> l = new List<T>(); Collect(l, includeInactive, false); return l.ToArray(); }
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent) { T c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}
		internal void Collect<T>(List<T> into, bool includeInactive, bool selfOnly)
		{
			if (!includeInactive && !selfOnly && !activeInHierarchy && !isPrefab) return;
			foreach (Component c in components) if (c is T t && c) into.Add(t);
			if (!selfOnly) foreach (Transform ch in transform.children) if (includeInactive || ch.gameObject.active) ch.gameObject.Collect(into, includeInactive, false);
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject g in live) if (g.transform.parent == null && g.name == parts[0] && g.activeInHierarchy) { Transform t = g.transform.Find(parts[1]); if (t != null && t.gameObject.activeInHierarchy) return t.gameObject; }
				return null;
			}
			foreach (GameObject g in live) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			bool found = false;
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour mb && PlayerLoop.Invoke(mb, method, value)) found = true;
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}
		public void BroadcastMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!activeInHierarchy) return;
			SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
			foreach (Transform ch in transform.children.ToArray()) ch.gameObject.BroadcastMessage(method, value, options);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute { public readonly Type type; public RequireComponent(Type type) { this.type = type; } }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}

// Stands in for UnityEngine.GameObject: a named object with a Transform, components and active flags.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool isPrefab;
		bool active = true;

		/// <summary>
		/// Only a name can be given here; Unity also offers a parameterless constructor and one
		/// that takes component types to add.
		/// </summary>
		public GameObject(string name) { this.name = name; AddNew(typeof(Transform)); live.Add(this); }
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
		internal Component AddComponent(Type type)
		{
			Component c = AddNew(type, true);
			if (c is MonoBehaviour mb && activeInHierarchy) PlayerLoop.Wake(mb);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		internal Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c) && c) return c;
			return null;
		}
		public T[] GetComponents<T>() { List<T> l = new List<T>(); foreach (Component c in components) if (c is T t && c) l.Add(t); return l.ToArray(); }
		public T GetComponentInChildren<T>() { List<T> l = new List<T>(); Collect(l, false); return l.Count > 0 ? l[0] : default(T); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { List<T> l = new List<T>(); Collect(l, includeInactive); return l.ToArray(); }
		void Collect<T>(List<T> into, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy && !isPrefab) return;
			foreach (Component c in components) if (c is T t && c) into.Add(t);
			foreach (Transform ch in transform.children) if (includeInactive || ch.gameObject.active) ch.gameObject.Collect(into, includeInactive);
		}

		public void SendMessage(string method) { SendMessage(method, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions options)
		{
			bool found = false;
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour mb && PlayerLoop.Call(mb, method)) found = true;
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		/// <summary>
		/// Takes one type only, where Unity's RequireComponent also has constructors taking two or
		/// three; AddNew adds just this one type for each attribute.
		/// </summary>
		public RequireComponent(Type type) { this.type = type; }
	}
}

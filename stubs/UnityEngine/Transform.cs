// Stands in for UnityEngine.Transform: the parent/child tree and local/world position and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform up;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return up; } set { SetParent(value, true); } }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, up)) return;
			bool was = go.activeInHierarchy;
			Vector3 pos = position;
			up?.children.Remove(this);
			up = p;
			p?.children.Add(this);
			if (worldPositionStays) position = pos;
			if (go.activeInHierarchy != was) PlayerLoop.ActivationChanged(go, !was);
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		public Transform FindChild(string name) { return Find(name); }
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.Find(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public Vector3 position
		{
			get { return up == null ? localPosition : up.TransformPoint(localPosition); }
			set { localPosition = up == null ? value : up.InverseTransformPoint(value); }
		}
		/// <summary>
		/// Points map through scale and offset only, since this Transform has no rotation, unlike
		/// Unity's.
		/// </summary>
		Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z) + localPosition;
			return up == null ? v : up.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = (up == null ? p : up.InverseTransformPoint(p)) - localPosition;
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}
		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
	}
}

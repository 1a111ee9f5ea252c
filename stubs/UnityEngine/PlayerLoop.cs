// Stands in for Unity's player loop: Unity messages by reflection, the frame (Start, Update, coroutines, LateUpdate) and deferred destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<(Object obj, float at)> pending = new List<(Object, float)>();

		internal static MethodInfo Find(Type type, string name, int maxArgs = 1)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo found))
			{
				for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters) { found = m; if (m.GetParameters().Length == 0) break; }
				methods[(type, name)] = found;
			}
			return found != null && found.GetParameters().Length <= maxArgs ? found : null;
		}

		internal static bool Invoke(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
				if (r is IEnumerator e && mb.gameObject.activeInHierarchy) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
			return true;
		}
		internal static void Call(MonoBehaviour mb, string name) { if (Find(mb.GetType(), name, 0) != null) Invoke(mb, name, null); }

		internal static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
			if (mb && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || !mb || go.activeInHierarchy != nowActive) continue;
				if (nowActive) Wake(mb);
				else { mb.StopAllCoroutines(); if (mb.awoken && mb.enabled) Call(mb, "OnDisable"); }
			}
			foreach (Transform ch in go.transform.children.ToArray()) if (ch.gameObject.activeSelf && ch.gameObject.activeInHierarchy == nowActive) ActivationChanged(ch.gameObject, nowActive);
		}

		static bool Runs(MonoBehaviour mb) { return mb && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy; }
		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in GameObject.live.ToArray()) foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb) yield return mb;
		}

		/// <summary>Runs one frame: Start, Update, coroutines, LateUpdate, then the destroys asked for.</summary>
		public static void RunFrame(float deltaTime)
		{
			Time.Advance(deltaTime);
			List<MonoBehaviour> all = new List<MonoBehaviour>(Behaviours());
			foreach (MonoBehaviour mb in all) if (Runs(mb) && !mb.started) { mb.started = true; Call(mb, "Start"); }
			foreach (MonoBehaviour mb in all) if (Runs(mb) && mb.started) Call(mb, "Update");
			foreach (MonoBehaviour mb in all)
			{
				foreach (Coroutine c in mb.coroutines.ToArray()) if (!c.done && mb && mb.gameObject.activeInHierarchy && c.Ready()) c.Step();
				mb.coroutines.RemoveAll(c => c.done);
			}
			foreach (MonoBehaviour mb in all) if (Runs(mb) && mb.started) Call(mb, "LateUpdate");
			foreach (var p in pending.ToArray()) if (p.at <= Time.time) { pending.Remove(p); DestroyNow(p.obj); }
			Input.EndFrame();
		}

		/// <summary>Sends OnApplicationQuit to every live behaviour, as Unity does when the player closes.</summary>
		public static void Quit() { foreach (MonoBehaviour mb in Behaviours()) Call(mb, "OnApplicationQuit"); }

		internal static void QueueDestroy(Object o, float delay = 0f) { pending.Add((o, Time.time + delay)); }

		internal static void DestroyNow(Object o)
		{
			if (!o) return;
			if (o is GameObject go)
			{
				if (go.activeInHierarchy) { go.SetActive(false); }
				foreach (Transform ch in go.transform.children.ToArray()) DestroyNow(ch.gameObject);
				foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
				go.transform.parent = null;
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				GameObject.live.Remove(go);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour mb)
				{
					mb.StopAllCoroutines();
					if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
					if (mb.awoken) Call(mb, "OnDestroy");
				}
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else o.destroyed = true;
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly string byName;
		internal bool done;
		object waitFor;
		float resumeAt;
		int frame;
		internal Coroutine(IEnumerator routine, string byName) { stack.Push(routine); this.byName = byName; }
		internal bool Ready()
		{
			if (frame == Time.frameCount) return false;
			if (waitFor is WaitForSeconds) return Time.time >= resumeAt;
			if (waitFor is Coroutine c) return c.done;
			if (waitFor is WWW w) return w.isDone;
			return true;
		}
		internal void Step()
		{
			frame = Time.frameCount;
			while (!done)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); done = true; return; }
				if (!more) { stack.Pop(); done = stack.Count == 0; continue; }
				waitFor = top.Current;
				if (waitFor is IEnumerator inner) { stack.Push(inner); continue; }
				if (waitFor is WaitForSeconds ws) resumeAt = Time.time + ws.seconds;
				return;
			}
		}
	}
}

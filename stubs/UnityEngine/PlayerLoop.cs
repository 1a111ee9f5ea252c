// Stands in for Unity's player loop: Unity messages by reflection, the frame (Start, Update, coroutines) and deferred destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Object> pending = new List<Object>();

		// The most derived parameterless method of that name, private ones and those of base classes included.
		internal static MethodInfo Find(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo found))
			{
				for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
					found = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(type, name)] = found;
			}
			return found;
		}

		internal static bool Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return false;
			try { m.Invoke(mb, null); }
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
			return true;
		}

		internal static void Wake(MonoBehaviour mb) { if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); } }

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || !mb || go.activeInHierarchy != nowActive) continue;
				// Activation sends only Awake here, and deactivation only stops coroutines; Unity
				// also sends OnEnable and OnDisable, which this loop does not send.
				if (nowActive) Wake(mb);
				else mb.StopAllCoroutines();
			}
			foreach (Transform ch in go.transform.children.ToArray()) if (ch.gameObject.activeSelf && ch.gameObject.activeInHierarchy == nowActive) ActivationChanged(ch.gameObject, nowActive);
		}

		static bool Runs(MonoBehaviour mb) { return mb && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy; }
		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in GameObject.live.ToArray()) foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb) yield return mb;
		}

		/// <summary>Runs one frame: Start, Update, coroutines, then the destroys asked for.</summary>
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
			foreach (Object o in pending.ToArray()) { pending.Remove(o); DestroyNow(o); }
			Input.EndFrame();
		}

		/// <summary>Sends OnApplicationQuit to every live behaviour, as Unity does when the player closes.</summary>
		public static void Quit() { foreach (MonoBehaviour mb in Behaviours()) Call(mb, "OnApplicationQuit"); }

		internal static void QueueDestroy(Object o) { pending.Add(o); }

		internal static void DestroyNow(Object o)
		{
			if (!o) return;
			if (o is GameObject go)
			{
				go.SetActive(false);
				foreach (Transform ch in go.transform.children.ToArray()) DestroyNow(ch.gameObject);
				foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
				go.transform.parent = null;
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				GameObject.live.Remove(go);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour mb) { mb.StopAllCoroutines(); if (mb.awoken) Call(mb, "OnDestroy"); }
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else o.destroyed = true;
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

	public sealed class Coroutine : YieldInstruction
	{
		readonly IEnumerator routine;
		internal readonly string byName;
		internal bool done;
		object waitFor;
		float resumeAt;
		int frame;
		internal Coroutine(IEnumerator routine, string byName) { this.routine = routine; this.byName = byName; }
		internal bool Ready()
		{
			if (frame == Time.frameCount) return false;
			if (waitFor is WaitForSeconds) return Time.time >= resumeAt;
			// Any other yielded value resumes on the next frame, so yielding a Coroutine does not
			// wait for it to end as it does in Unity.
			return !(waitFor is WWW w) || w.isDone;
		}
		internal void Step()
		{
			frame = Time.frameCount;
			try { done = !routine.MoveNext(); }
			catch (Exception ex) { Debug.LogException(ex); done = true; }
			waitFor = done ? null : routine.Current;
			if (waitFor is WaitForSeconds ws) resumeAt = Time.time + ws.seconds;
		}
	}
}

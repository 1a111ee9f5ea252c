// Stands in for UnityEngine.Input: keys and touches, fed by the Player for one frame each.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly List<Touch> touchList = new List<Touch>();
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }

		/// <summary>Presses a key for the next frame.</summary>
		public static void SimulateKey(KeyCode key) { down.Add(key); }
		/// <summary>Adds a touch (screen pixels, origin bottom-left) for the next frame; send Began, Moved..., Ended on successive frames.</summary>
		public static void SimulateTouch(float x, float y, TouchPhase phase) { touchList.Add(new Touch { position = new Vector2(x, y), phase = phase }); }
		internal static void EndFrame() { down.Clear(); touchList.Clear(); }
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase { Began, Moved, Ended }

	public enum KeyCode { E = 101, Q = 113, R = 114, W = 119 }
}

// Stands in for UnityEngine.Application and Screen: a desktop editor-like player with a fixed 1136x640 screen.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.OSXEditor; } }
		public static int targetFrameRate = -1;
		/// <summary>
		/// Unlike Unity's per-application user folder, this path lies under the working directory
		/// and is created on each read.
		/// </summary>
		public static string persistentDataPath { get { string p = Path.Combine(Environment.CurrentDirectory, "persistent"); Directory.CreateDirectory(p); return p; } }
	}

	public enum RuntimePlatform { OSXEditor = 0 }

	public static class Screen
	{
		public static int width { get { return 1136; } }
		public static int height { get { return 640; } }
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1, SystemSetting = -2;
	}
}

// Stands in for UnityEngine.Time: frame time advanced by the frame driver, and a real clock since start.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static int frameCount { get; private set; }
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
		internal static void Advance(float dt) { deltaTime = dt; time += dt; frameCount++; }
	}
}

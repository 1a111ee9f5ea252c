// Stands in for UnityEngine.AndroidJavaClass/AndroidJavaObject: a device that prints each call and returns defaults; getDeviceId gives a stable id for each PlayerPrefs file (the device's storage).
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; Print("new", args); }
		protected AndroidJavaObject(string className) { this.className = className; }
		protected void Print(string member, object[] args) { Console.WriteLine("[device] " + className + "." + member + "(" + string.Join(", ", args ?? new object[0]) + ")"); }
		public void Call(string methodName, params object[] args) { Print(methodName, args); }
		public T GetStatic<T>(string fieldName) { Print(fieldName, null); return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default(T); }
		public void SetStatic<T>(string fieldName, T value) { Print(fieldName + " =", new object[] { value }); }
		public void CallStatic(string methodName, params object[] args) { Print(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args)
		{
			Print(methodName, args);
			// Unlike Unity, which calls into Java, this gives the first 16 lowercase hex digits of
			// a SHA-256 of the machine name and PLAYERPREFS_FILE, and default(T) for every other
			// call.
			if (methodName == "getDeviceId" && typeof(T) == typeof(string))
				return (T)(object)Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")))).Substring(0, 16).ToLowerInvariant();
			return default(T);
		}
		public void Dispose() { }
		public override string ToString() { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { Print("class", null); }
	}
}

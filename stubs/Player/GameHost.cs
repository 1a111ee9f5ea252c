// Stand-in for the Unity player: builds the GMain scene object, runs frames, finds objects by path and feeds input.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using ServerStandIn;
using UnityEngine;

namespace Player
{
	public class GameHost
	{
		public const string EndMark = "-- end";
		const float FrameTime = 1f / 30;
		public StandInServer server;
		public GameObject main;
		readonly Stopwatch clock = Stopwatch.StartNew();
		double nextFrame;

		/// <summary>Starts the server stand-in (unless a host is given) and loads the scene the Unity way.</summary>
		public void Boot(string host, int port)
		{
			if (host == null)
			{
				server = new StandInServer();
				port = server.Start();
				host = "127.0.0.1";
				Environment.SetEnvironmentVariable("WEB_HOST", "127.0.0.1:" + server.HttpPort);
			}
			Common.host = host;
			Common.port = port;
			main = new GameObject("GMain");
			// The object stays inactive while the components are added. In Unity, a component
			// added to an inactive object gets its Awake only when the object is activated, so
			// every component exists before any Awake runs.
			main.SetActive(false);
			main.AddComponent<UIManager>();
			main.AddComponent<AssetsManager>();
			main.AddComponent<GameServer>();
			main.AddComponent<AudioManager>();
			main.AddComponent<GetIPInfo>();
			main.AddComponent<ShareTools>();
			main.AddComponent<IOSIAP>();
			main.AddComponent<MsgToUnity>();
			main.AddComponent<GameInit>();
			main.SetActive(true);
		}

		/// <summary>One frame, paced to 30 a second of real time.</summary>
		public void Frame()
		{
			double wait = nextFrame - clock.Elapsed.TotalSeconds;
			if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
			// Math.Max drops lost time. After a slow frame, the next frame is due one frame time
			// from now, so frames are not run back to back to catch up.
			nextFrame = Math.Max(nextFrame, clock.Elapsed.TotalSeconds) + FrameTime;
			PlayerLoop.RunFrame(FrameTime);
		}

		public void Wait(float seconds)
		{
			double end = clock.Elapsed.TotalSeconds + seconds;
			do Frame(); while (clock.Elapsed.TotalSeconds < end);
		}

		public void Quit()
		{
			PlayerLoop.Quit();
			if (server != null) server.Stop();
		}

		public string Command(string line)
		{
			string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) return "";
			try
			{
				switch (w[0])
				{
					case "wins": return string.Join("\n", Windows().Select(g => g.winName != "" ? g.winName : g.name));
					case "show": return Show(w.Length > 1 ? w[1] : null);
					case "click": Click(Need(w, 1)); Frame(); return "clicked " + w[1];
					case "type": Type(Need(w, 1), w.Length > 2 ? w[2] : ""); Frame(); return "typed " + w[1];
					case "key": Input.SimulateKey((KeyCode)Enum.Parse(typeof(KeyCode), Need(w, 1), true)); Frame(); return "key " + w[1];
					case "send": { string[] a = (w.Length > 2 ? w[2] : "").Split(new[] { ' ' }, 2); int n = Send(Need(w, 1), a[0], a.Length > 1 ? a[1] : null); Frame(); return "sent to " + n; }
					case "touch": Touch(float.Parse(Need(w, 1)), float.Parse(w.Length > 2 ? w[2] : "0")); return "touched";
					case "wait": Wait(float.Parse(Need(w, 1), System.Globalization.CultureInfo.InvariantCulture)); return "waited " + w[1];
					default: return "unknown command: " + w[0];
				}
			}
			catch (Exception e) { return "error: " + e.Message; }
		}

		static string Need(string[] w, int i)
		{
			if (w.Length <= i) throw new ArgumentException("missing argument");
			return w[i];
		}

		/// <summary>The open windows, in the order they were opened.</summary>
		public IEnumerable<GWindow> Windows()
		{
			return UnityEngine.Object.FindObjectsOfType<GWindow>().Where(g => g.gameObject.activeInHierarchy);
		}

		/// <summary>Finds an active object by a path from a root (UI/Main/LoginWin/m_btn_login), or from any object
		/// named like its first part (LoginWin/m_btn_login); a number picks the n-th active child.</summary>
		public GameObject Find(string path)
		{
			string[] parts = path.Split('/');
			foreach (GameObject start in AllObjects().Where(g => g.name == parts[0] && g.activeInHierarchy).OrderBy(g => Depth(g)))
			{
				GameObject go = Walk(start, parts, 1);
				if (go != null) return go;
			}
			throw new ArgumentException("no active object at " + path);
		}

		static GameObject Walk(GameObject go, string[] parts, int i)
		{
			if (i == parts.Length) return go;
			int n;
			List<Transform> kids = Children(go).Where(t => t.gameObject.activeSelf).ToList();
			if (int.TryParse(parts[i], out n)) return n < kids.Count ? Walk(kids[n].gameObject, parts, i + 1) : null;
			foreach (Transform t in kids.Where(t => t.name == parts[i]))
			{
				GameObject found = Walk(t.gameObject, parts, i + 1);
				if (found != null) return found;
			}
			return null;
		}

		static IEnumerable<Transform> Children(GameObject go)
		{
			for (int i = 0; i < go.transform.childCount; i++) yield return go.transform.GetChild(i);
		}

		static int Depth(GameObject g)
		{
			int d = 0;
			for (Transform t = g.transform.parent; t != null; t = t.parent) d++;
			return d;
		}

		static IEnumerable<GameObject> AllObjects()
		{
			return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject);
		}

		/// <summary>A click as NGUI delivers it: the object's UIEventListener.onClick and the OnClick message of its other components.</summary>
		public void Click(string path)
		{
			GameObject go = Find(path);
			UIButton button = go.GetComponent<UIButton>();
			if (button != null && !button.isEnabled) throw new ArgumentException(path + " is disabled");
			UIEventListener l = go.GetComponent<UIEventListener>();
			if (l != null && l.onClick != null) l.onClick(go);
			// NGUI delivers OnClick by a raycast to the collider under a press and release. This
			// instead calls the handlers on the named object directly, with no collider or press
			// needed. UIEventListener is left out of the messages because its delegate was called
			// above.
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) if (!(mb is UIEventListener)) Call(mb, "OnClick", new object[0]);
		}

		/// <summary>A message from the device's native side (UnitySendMessage): the method of that name on the object's components.</summary>
		public int Send(string path, string method, string arg)
		{
			int n = 0;
			foreach (MonoBehaviour mb in Find(path).GetComponents<MonoBehaviour>()) if (Call(mb, method, arg == null ? new object[0] : new object[] { arg })) n++;
			return n;
		}

		static bool Call(MonoBehaviour mb, string name, object[] args)
		{
			for (System.Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				if (m != null) { m.Invoke(mb, args); return true; }
			}
			return false;
		}

		public void Type(string path, string text)
		{
			UIInput input = Find(path).GetComponent<UIInput>();
			if (input == null) throw new ArgumentException(path + " is no input");
			input.value = text;
		}

		/// <summary>A touch drag from the screen centre to (x, y) over a few frames.</summary>
		public void Touch(float x, float y)
		{
			Vector2 c = new Vector2(Screen.width / 2f, Screen.height / 2f);
			Input.SimulateTouch(c.x, c.y, TouchPhase.Began);
			Frame();
			for (int i = 1; i <= 3; i++) { Input.SimulateTouch(c.x + (x - c.x) * i / 3, c.y + (y - c.y) * i / 3, TouchPhase.Moved); Frame(); }
			Input.SimulateTouch(x, y, TouchPhase.Ended);
			Frame();
		}

		/// <summary>The active objects under a window (or all open windows) with their label, input, sprite and texture values.</summary>
		public string Show(string window)
		{
			var sb = new StringBuilder();
			IEnumerable<GameObject> roots = window == null ? Windows().Select(g => g.gameObject) : new[] { Find(window) };
			foreach (GameObject r in roots) Dump(r, r.name, sb);
			return sb.ToString().TrimEnd('\n');
		}

		static void Dump(GameObject go, string path, StringBuilder sb)
		{
			var vals = new List<string>();
			UILabel label = go.GetComponent<UILabel>();
			if (label != null) vals.Add("label \"" + label.text + "\"");
			UIInput input = go.GetComponent<UIInput>();
			if (input != null) vals.Add("input \"" + input.value + "\"");
			UISprite sprite = go.GetComponent<UISprite>();
			if (sprite != null) vals.Add("sprite " + sprite.spriteName);
			UITexture tex = go.GetComponent<UITexture>();
			if (tex != null && tex.mainTexture != null) vals.Add("texture " + tex.mainTexture.name);
			WebViewObject web = go.GetComponent<WebViewObject>();
			if (web != null) vals.Add("web " + web.url);
			UISlider slider = go.GetComponent<UISlider>();
			if (slider != null) vals.Add("slider " + slider.value);
			sb.Append(path).Append(vals.Count > 0 ? "  " + string.Join("  ", vals) : "").Append('\n');
			foreach (Transform t in Children(go)) if (t.gameObject.activeSelf) Dump(t.gameObject, path + "/" + t.name, sb);
		}
	}
}

using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

// Each job test runs a whole player with its server; one at a time keeps their frames and timeouts steady.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	static class TestAssembly
	{
		/// <summary>The game's strings and decoder table are built once, before tests on several threads use them.</summary>
		[ModuleInitializer]
		internal static void LoadTables()
		{
			Lang.Get("");
			RemoteDecoders.registerDecoder();
		}
	}

	/// <summary>
	/// Runs the start (stubs/Player) as a user does: one process, typed commands on stdin, their output read back.
	/// </summary>
	public sealed class PlayerProcess : IDisposable
	{
		readonly Process process;
		readonly BlockingCollection<string> lines = new BlockingCollection<string>();
		public readonly string prefsFile;

		/// <summary>Starts the player; with a server, the player uses it (--host/--port) instead of its own stand-in.</summary>
		public PlayerProcess(string prefsFile = null, ServerStandIn.StandInServer server = null)
		{
			string args = server == null ? "" : "--host 127.0.0.1 --port " + server.Port;
			this.prefsFile = prefsFile ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".prefs");
			var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Player.dll") + "\" " + args)
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				UseShellExecute = false,
				WorkingDirectory = AppContext.BaseDirectory,
			};
			psi.Environment["PLAYERPREFS_FILE"] = this.prefsFile;
			if (server != null) psi.Environment["WEB_HOST"] = "127.0.0.1:" + server.HttpPort;
			process = Process.Start(psi);
			new Thread(() => { string l; while ((l = process.StandardOutput.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
		}

		/// <summary>Sends one command and returns all that was printed until it finished.</summary>
		public string Do(string command, int timeoutSeconds = 60)
		{
			process.StandardInput.WriteLine(command);
			process.StandardInput.Flush();
			var sb = new StringBuilder();
			DateTime end = DateTime.Now.AddSeconds(timeoutSeconds);
			string line;
			while (lines.TryTake(out line, end - DateTime.Now > TimeSpan.Zero ? end - DateTime.Now : TimeSpan.Zero))
			{
				if (line == "-- end") return sb.ToString();
				sb.AppendLine(line);
			}
			throw new TimeoutException("no answer to '" + command + "':\n" + sb);
		}

		/// <summary>Lets the game run until `show target` holds the text, or fails after the timeout.</summary>
		public string WaitFor(string target, string text, double timeoutSeconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(timeoutSeconds);
			string shown = "";
			while (DateTime.Now < end)
			{
				shown = Do("show " + target);
				if (shown.Contains(text)) return shown;
				Do("wait 0.3");
			}
			throw new Exception("'" + text + "' not shown in " + target + ":\n" + shown);
		}

		/// <summary>A new device's first start: waits for LoginWin, creates the role and waits for MainUIWin.</summary>
		public void LogIn(string nick)
		{
			WaitFor("LoginWin", "m_input_nick", 30);
			Do("wait 1.2");
			Do("type LoginWin/m_input_nick " + nick);
			Do("click LoginWin/m_btn_login");
			WaitFor("MainUIWin", nick, 30);
		}

		public void Dispose()
		{
			try { process.StandardInput.WriteLine("quit"); process.StandardInput.Close(); } catch (IOException) { }
			if (!process.WaitForExit(5000)) process.Kill(true);
			process.Dispose();
		}
	}
}

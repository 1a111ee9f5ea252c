/*
 * Boots a single GameHost inside the test process and logs a new role in through the login window.
 * Tests then drive it with the same text commands the player process accepts. Boot must run before
 * Do, WaitFor or Until, since they use Host; later Boot calls return at once and keep the first
 * nick. WaitFor and Until advance the game with wait commands between checks. Notes records
 * notifications from Common.facade until it is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Game.FrameWork.Interfaces;
using Player;
using Xunit;

namespace Game.Tests
{
	/// <summary>The start's GameHost, booted once in this test process and logged in; its users go in [Collection("engine")].</summary>
	static class InProcessGame
	{
		public static GameHost Host { get; private set; }
		/// <summary>The nick the role was created with (the first Boot caller's).</summary>
		public static string Nick { get; private set; }

		public static void Boot(string nick)
		{
			if (Host != null) return;
			// Points the game's prefs at a newly named file in the temp folder, so this run shares
			// no saved values with another run.
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "prefs-inproc-" + Guid.NewGuid().ToString("N") + ".prefs"));
			Host = new GameHost();
			Host.Boot(null, 0);
			Nick = nick;
			WaitFor("LoginWin", "m_input_nick");
			Do("wait 1.2");
			Do("type LoginWin/m_input_nick " + nick);
			Do("click LoginWin/m_btn_login");
			WaitFor("MainUIWin", nick);
		}

		public static string Do(string command)
		{
			string r = Host.Command(command);
			// A reply starting with error: fails the test, with the command and the reply in the
			// message.
			Assert.False(r.StartsWith("error:"), command + ": " + r);
			return r;
		}

		public static string WaitFor(string target, string text)
		{
			string shown = "";
			// Polls for up to 15 seconds of wall time, running 0.2 s of game time between checks;
			// the last shown text goes into the failure message.
			for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end; Do("wait 0.2"))
			{
				shown = Host.Command("show " + target);
				if (shown.Contains(text)) return shown;
			}
			throw new Exception("'" + text + "' not shown in " + target + ":\n" + shown);
		}

		public static void Until(Func<bool> done)
		{
			// done is checked before the deadline, so a condition that is already true returns
			// without any wait.
			for (DateTime end = DateTime.Now.AddSeconds(15); !done(); Do("wait 0.2"))
				if (DateTime.Now > end) throw new TimeoutException();
		}

		/// <summary>Records the note types it listens to while registered on Common.facade.</summary>
		public class Notes : INoticeResponder, IDisposable
		{
			readonly string[] types;
			public readonly List<string> heard = new List<string>();

			public Notes(params string[] types)
			{
				this.types = types;
				// Registers itself on creation; dispose it, as a using block does, so later tests'
				// notes stop reaching it.
				Common.facade.RegisterResponder(this);
			}

			public IList<string> NotificationList() { return types; }
			public void NotifyHandler(INotification note) { heard.Add(note.Type); }
			public void Dispose() { Common.facade.RemoveResponder(this); }
		}
	}
}

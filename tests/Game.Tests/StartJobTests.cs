using System.Linq;
using ServerStandIn;
using Xunit;

namespace Game.Tests
{
	/// <summary>The start: preload, device login, role creation, the main window and the reconnect.</summary>
	public class StartJobTests
	{
		[Fact]
		public void NewDeviceReachesLoginWinWithNicknameAndSendsItsAddress()
		{
			var server = new StandInServer();
			server.Start();
			try
			{
				using (var p = new PlayerProcess(null, server))
				{
					// Allows 30 seconds for preload. The 1.2-second wait lets the suggested
					// nickname fill the input, which must not be empty.
					p.WaitFor("LoginWin", "m_input_nick", 30);
					p.Do("wait 1.2");
					Assert.DoesNotContain("input \"\"", p.Do("show LoginWin/m_input_nick"));
					p.Do("type LoginWin/m_input_nick Dora");
					p.Do("click LoginWin/m_btn_login");
					p.WaitFor("MainUIWin/m_txt_nick", "Dora", 30);
					// The account created for Dora must hold country CN and city Loopback.
					lock (server.world)
					{
						Account a = server.world.accounts.Single(x => x.role.nickname == "Dora");
						Assert.Equal("CN", a.country);
						Assert.Equal("Loopback", a.city);
					}
				}
			}
			finally { server.Stop(); }
		}

		[Fact]
		public void RefreshGivesAnotherNickname()
		{
			using (var p = new PlayerProcess())
			{
				p.WaitFor("LoginWin/m_input_nick", "input \"", 30);
				p.Do("wait 1.2");
				string first = p.Do("show LoginWin/m_input_nick");
				Assert.DoesNotContain("input \"\"", first);
				// m_btn_ref must replace the suggested nickname with a different one.
				p.Do("click LoginWin/m_btn_ref");
				p.Do("wait 0.5");
				Assert.NotEqual(first, p.Do("show LoginWin/m_input_nick"));
			}
		}

		[Fact]
		public void CreateRoleNeedsANickAndReachesMainWindow()
		{
			using (var p = new PlayerProcess())
			{
				p.WaitFor("LoginWin", "m_input_nick", 30);
				p.Do("wait 1.2");
				// Typing nothing after the path clears the input, so login shows Lang's
				// nick_none_tip text instead of creating a role.
				p.Do("type LoginWin/m_input_nick ");
				p.Do("click LoginWin/m_btn_login");
				Assert.Contains("label \"" + Lang.Get("nick_none_tip") + "\"", p.Do("show ShowInfoTip"));
				p.Do("type LoginWin/m_input_nick Alice");
				p.Do("click LoginWin/m_btn_login");
				p.WaitFor("MainUIWin/m_txt_nick", "Alice", 30);
				// A new role starts at Lv.1 with 1000 coins.
				string bar = p.Do("show NavigationWin");
				Assert.Contains("m_txt_lv  label \"Lv.1\"", bar);
				Assert.Contains("m_txt_coin  label \"1000\"", bar);
			}
		}

		[Fact]
		public void SecondStartWithSamePrefsGoesStraightToMainWindow()
		{
			var server = new StandInServer();
			server.Start();
			try
			{
				string prefs;
				using (var p = new PlayerProcess(null, server))
				{
					p.LogIn("Bob");
					// This prefs file is handed to a second process on the same server. That
					// process must reach the main window without LoginWin ever opening.
					prefs = p.prefsFile;
				}
				using (var p = new PlayerProcess(prefs, server))
				{
					p.WaitFor("MainUIWin/m_txt_nick", "Bob", 30);
					Assert.DoesNotContain("LoginWin", p.Do("wins"));
				}
			}
			finally { server.Stop(); }
		}

		[Fact]
		public void ServerGoneRetriesThenOffersReconnectWhichWorksOnceBack()
		{
			var server = new StandInServer();
			server.Start();
			using (var p = new PlayerProcess(null, server))
			{
				p.LogIn("Cleo");
				// Stopping the server makes the client show a Confirm after its retries. The
				// server restarts on the same port before ok is pressed, and the reconnect must
				// bring back Cleo's main window.
				server.Stop();
				p.WaitFor("Confirm", "m_btn_ok", 40);
				server.Start(server.Port);
				p.Do("click Confirm/m_btn_ok");
				p.WaitFor("MainUIWin/m_txt_nick", "Cleo", 30);
				Assert.DoesNotContain("Confirm", p.Do("wins"));
			}
			server.Stop();
		}
	}
}

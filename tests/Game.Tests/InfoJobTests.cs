/*
 * Drives the settings, info hub, account login, achievements and role and skill windows end to
 * end. Each test starts its own StandInServer and one or more PlayerProcess players connected to
 * it. Tests act through typed click, type, show and wait commands. They check both the printed
 * window text and the server's world, and they read the world only under a lock on it.
 * InfoModelCallTests instead calls InfoModel directly on the shared in-process game, waits for
 * each success notification and checks what the handler changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ServerStandIn;
using Xunit;

namespace Game.Tests
{
	/// <summary>Settings, the info hub (account, achievements), account login, role and skill.</summary>
	public class InfoJobTests
	{
		/// <summary>
		/// Builds the text that show prints for a label holding the localized string for key, so
		/// asserts match the whole quoted label rather than part of another one.
		/// </summary>
		static string Tip(string key)
		{
			return "label \"" + Lang.Get(key) + "\"";
		}

		static void WithServer(Action<StandInServer> body)
		{
			var server = new StandInServer();
			server.Start();
			// Stop runs even when the body throws, so a failing test does not leave the server
			// listening for the next one.
			try { body(server); }
			finally { server.Stop(); }
		}

		static Account Role(StandInServer server, string nick)
		{
			// Single throws if no role, or more than one role, has this nick, so each test logs in
			// under its own nick.
			return server.world.accounts.Single(x => x.role.nickname == nick);
		}

		/// <summary>The index of the row under grid whose label is text, as the Player's path numbers it.</summary>
		static int RowOf(string shown, string grid, string text)
		{
			// Only label lines under grid/ are counted, in the order show printed them; FindIndex
			// gives -1 when no row's label is exactly text.
			List<string> rows = shown.Split('\n').Where(l => l.Contains(grid + "/") && l.Contains("label")).ToList();
			return rows.FindIndex(l => l.Contains("\"" + text + "\""));
		}

		[Fact]
		public void SettingsTogglesAreKeptAcrossRestartAndPopsTipsAndCacheWork()
		{
			WithServer(server =>
			{
				string prefs;
				// The image cache lives under the test output folder; the test writes a file there
				// itself so it can see the clear button delete it.
				string cache = Path.Combine(AppContext.BaseDirectory, "persistent", "ImageCache");
				using (var p = new PlayerProcess(null, server))
				{
					p.LogIn("Sena");
					p.Do("click MainUIWin/m_btn_set");
					string shown = p.Do("show SettingWin");
					Assert.Contains("m_go_circle_close", shown);
					Assert.Contains("m_go_m_open", shown);
					Assert.DoesNotContain("m_btn_help", shown);	// hidden while Common.isAppAuditing
					// Toggles the circle, main and battle switches: circle shows close and m shows
					// open before, and the second start must show circle open, m close and b
					// close.
					p.Do("click SettingWin/m_btn_circle");
					p.Do("click SettingWin/m_btn_main");
					p.Do("click SettingWin/m_btn_battle");
					p.Do("click SettingWin/m_btn_gonggao");
					Assert.Contains("NoticePop/web_layer/WebViewObject", p.Do("show NoticePop"));
					p.Do("click NoticePop/m_btn_close");
					Assert.DoesNotContain("NoticePop", p.Do("wins"));
					p.Do("click SettingWin/m_btn_copy");
					Assert.Contains(Tip("copy_qq_succ_tip"), p.Do("show ShowInfoTip"));
					Directory.CreateDirectory(cache);
					File.WriteAllText(Path.Combine(cache, "f1_100"), "x");
					p.Do("click SettingWin/m_btn_clear");
					Assert.False(File.Exists(Path.Combine(cache, "f1_100")));
					p.Do("click SettingWin/m_btn_ok");
					Assert.DoesNotContain("SettingWin", p.Do("wins"));
					// The prefs path is kept so the second PlayerProcess starts with the same
					// saved settings and login.
					prefs = p.prefsFile;
				}
				using (var p = new PlayerProcess(prefs, server))
				{
					// With saved prefs the player goes straight to the main window, so LogIn is
					// not used here.
					p.WaitFor("MainUIWin/m_txt_nick", "Sena", 30);
					p.Do("click MainUIWin/m_btn_set");
					string shown = p.Do("show SettingWin");
					Assert.Contains("m_go_circle_open", shown);
					Assert.Contains("m_go_m_close", shown);
					Assert.Contains("m_go_b_close", shown);
				}
			});
		}

		[Fact]
		public void InfoHubBindsPhoneChangesPasswordAndGoesBackToDeviceLogin()
		{
			WithServer(server =>
			{
				using (var p = new PlayerProcess(null, server))
				{
					p.LogIn("Bina");
					p.Do("click MainUIWin/m_btn_info");
					Assert.Contains("m_txt_title  label \"" + Lang.Get("zhxx_title_1"), p.Do("show InfoUIWin"));
					// A ten-digit number must be refused with the format tip; the eleven-digit
					// number that follows is accepted.
					p.Do("type m_input_email 2380000111");
					p.Do("click m_btn_get_code");
					Assert.Contains(Tip("email_format_err_tip"), p.Do("show ShowInfoTip"));
					p.Do("type m_input_email 13800001111");
					p.Do("click m_btn_get_code");
					p.WaitFor("ShowInfoTip", Tip("m_get_code_succ_tip"));
					string code;
					// The code the server generated for the phone is read from its world under the
					// lock and typed in as the user would.
					lock (server.world) code = server.world.codes["13800001111"];
					p.Do("type m_input_code_pwd " + code);
					p.Do("type m_input_pwd pw1");
					p.Do("type m_input_r_pwd pw1");
					p.Do("click m_btn_save");
					p.WaitFor("ZhxxUIWin/m_go_binded/m_txt_mail", "13800001111");
					Assert.Contains(Tip("zhxx_title_2"), p.Do("show ZhxxUIWin/m_txt_title"));
					p.Do("type m_input_old_pwd pw1");
					p.Do("type m_input_bind_pwd pw2");
					p.Do("click m_btn_pwd");
					p.WaitFor("ShowInfoTip", Tip("pwd_change_succ"));
					lock (server.world) Assert.Equal("pw2", Role(server, "Bina").password);
					// The new password is saved in the prefs file as well as on the server; going
					// back to device login must remove it from the file again.
					Assert.Contains("\"pwd\":\"pw2\"", File.ReadAllText(p.prefsFile));
					p.Do("click InfoUIWin/m_btn_cjxx");
					p.Do("click InfoUIWin/m_btn_zhxx");
					p.Do("click ZhxxUIWin/m_btn_dev");
					p.WaitFor("MainUIWin/m_txt_nick", "Bina");
					Assert.DoesNotContain("\"pwd\"", File.ReadAllText(p.prefsFile));
				}
			});
		}

		[Fact]
		public void AccountLoginRefusesWrongPasswordAndTheRightOneIsUsedAtNextStart()
		{
			WithServer(server =>
			{
				// A first player creates the role by device. The world is then edited to give the
				// role an account id, a password and state 1, which the second player must log in
				// with.
				using (var p = new PlayerProcess(null, server)) p.LogIn("Acco");
				lock (server.world)
				{
					Account a = Role(server, "Acco");
					a.accountId = "13900002222";
					a.password = "secret";
					a.role.state = 1;
				}
				string prefs;
				// This player starts with fresh prefs, so it shows the login window and has to use
				// account login.
				using (var p = new PlayerProcess(null, server))
				{
					p.WaitFor("LoginWin", "m_input_nick", 30);
					p.Do("click LoginWin/m_btn_login_acc");
					p.Do("type ChangeAccIdPop/m_input_acc 13900002222");
					p.Do("type ChangeAccIdPop/m_input_pwd wrong");
					p.Do("click ChangeAccIdPop/m_btn_login");
					// The expected tip is the PWD_ERROR row of error_code.csv with its first four
					// characters dropped; the row begins with the code and a comma.
					p.WaitFor("ShowInfoTip", File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Csv", "error_code.csv")).First(x => x.StartsWith(ErrorCode.PWD_ERROR + ",")).Substring(4));
					Assert.Contains("LoginWin", p.Do("wins"));
					p.Do("type ChangeAccIdPop/m_input_pwd secret");
					p.Do("click ChangeAccIdPop/m_btn_login");
					p.WaitFor("MainUIWin/m_txt_nick", "Acco");
					Assert.DoesNotContain("ChangeAccIdPop", p.Do("wins"));
					prefs = p.prefsFile;
				}
				// A new process with the saved prefs must reach the main window on its own, which
				// shows the account login was stored.
				using (var p = new PlayerProcess(prefs, server)) p.WaitFor("MainUIWin/m_txt_nick", "Acco", 30);
			});
		}

		[Fact]
		public void AchievementsListClaimOnceAndUnfinishedCannotBeClaimed()
		{
			WithServer(server =>
			{
				using (var p = new PlayerProcess(null, server))
				{
					p.LogIn("Achi");
					// 10 kills finish the first achievement (10/10) but not the second (10/100).
					lock (server.world) Role(server, "Achi").role.killNum = 10;
					p.Do("click MainUIWin/m_btn_info");
					p.Do("click InfoUIWin/m_btn_cjxx");
					string list = p.WaitFor("AchievementUIWin", "First Bite");
					Assert.Contains("m_txt_jindu  label \"10/10\"", list);
					Assert.Contains("m_txt_jindu  label \"10/100\"", list);
					// Row 1's claim button is disabled because 10/100 is unfinished; claiming row
					// 0 opens the share pop and the coin count must reach 1100.
					Assert.Contains("is disabled", p.Do("click AchievementUIWin/m_looper_list/m_element_grid/1/m_btn_get"));
					p.Do("click AchievementUIWin/m_looper_list/m_element_grid/0/m_btn_get");
					p.WaitFor("SharePop/m_txt_desc", "I have eaten 10 balls in the ball battle!");
					p.WaitFor("NavigationWin/m_txt_coin", "1100");
					p.WaitFor("AchievementUIWin/m_looper_list/m_element_grid/0", "m_s_state");
					// The server must hold exactly one claimed achievement, id 1.
					lock (server.world) Assert.Equal(new[] { 1 }, Role(server, "Achi").achievementsGot.ToArray());
					p.Do("click SharePop/m_btn_share");
					Assert.Contains(Tip("m_app_auditing_tip"), p.Do("show ShowInfoTip"));	// no share while auditing
					Assert.DoesNotContain("SharePop", p.Do("wins"));
				}
			});
		}

		[Fact]
		public void RoleAndSkillChoicesChangeTheMainWindow()
		{
			WithServer(server =>
			{
				using (var p = new PlayerProcess(null, server))
				{
					p.LogIn("Rosa");
					lock (server.world)
					{
						Account a = Role(server, "Rosa");
						// Adds two rewards on the server side; after the info window round trip,
						// the main window must still show head_ui_1, since nothing has been chosen
						// yet.
						server.world.AddReward(a, 0, 111, 1);
						server.world.AddReward(a, 6, 302, 2);
					}
					p.Do("click MainUIWin/m_btn_info");
					p.Do("click InfoUIWin/m_btn_back");
					p.WaitFor("MainUIWin/m_t_avatar", "head_ui_1");
					p.Do("click MainUIWin/m_btn_role");
					string rows = p.Do("show RoleAndSkillWin");
					// Rows are clicked by the index RowOf finds, so the test does not depend on
					// the list order.
					p.Do("click RoleAndSkillWin/m_grid_list/" + RowOf(rows, "m_grid_list", "Spike"));
					p.WaitFor("MainUIWin/m_t_avatar", "head_ui_4");
					p.Do("click MainUIWin/m_btn_skill");
					rows = p.Do("show RoleAndSkillWin");
					// Exactly two skill rows must be listed.
					Assert.Equal(2, rows.Split('\n').Count(l => l.Contains("m_grid_list/")));
					p.Do("click RoleAndSkillWin/m_grid_list/" + RowOf(rows, "m_grid_list", "Shield"));
					p.WaitFor("MainUIWin/m_t_skill", "equip_302");
					p.Do("click RoleAndSkillWin/m_btn_close");
					// Gives the close a short time to finish before wins is checked.
					p.Do("wait 0.3");
					Assert.DoesNotContain("RoleAndSkillWin", p.Do("wins"));
					lock (server.world)
					{
						Account a = Role(server, "Rosa");
						// The server must hold both choices: picId 111 and currentEquipId 302.
						Assert.Equal(111, a.role.picId);
						Assert.Equal(302, a.role.currentEquipId);
					}
				}
			});
		}
	
		/// <summary>Owned skills sort by uses left, then days left (RoleVO.cs): the comparer must be a consistent order.</summary>
		[Fact]
		public void OwnedEquipOrderIsConsistent()
		{
			// Builds an owned equip from uses left, days left and a sort id that serves only to
			// identify it in the result.
			Func<int, int, int, EquipVO> e = (count, day, sort) => new EquipVO { isGet = true, lastCount = count, lastDay = day, localVO = new EquipStaticVO { sortId = sort } };
			EquipVO a = e(5, 3, 1), b = e(2, 7, 2), c = e(2, 4, 3);
			Assert.Equal(0, RoleVO.sortLastDay(a, a));
			// a has more uses left than b and the compare returns 1, so more uses sort later; the
			// reversed call must give the opposite sign.
			Assert.Equal(1, RoleVO.sortLastDay(a, b));
			Assert.Equal(-1, RoleVO.sortLastDay(b, a));
			var list = new List<EquipVO> { a, b, c, e(-1, -1, 4) };
			list.Sort(RoleVO.sortLastDay);
			// Traced: b and c tie on 2 uses, and c's 4 days sort before b's 7; a with 5 uses comes
			// next and the -1,-1 equip comes last, giving sort ids 3, 2, 1, 4.
			Assert.Equal(new[] { 3, 2, 1, 4 }, list.Select(x => x.localVO.sortId));
		}
	}

	/// <summary>The InfoModel calls no window makes, each made once on the booted, logged-in game in this process.</summary>
	[Collection("engine")]
	public class InfoModelCallTests
	{
		[Fact]
		public void InfoModelCallsNotifyAndChangeWhatTheirHandlersWrite()
		{
			// Boot only logs in on its first call, so this test may reuse a game that another
			// engine test booted.
			InProcessGame.Boot("Infom");
			World w = InProcessGame.Host.server.world;
			var info = (InfoModel)Common.facade.RetrieveModel("InfoModel");
			const string phone = "13600003333", fresh = "13500004444";
			Account me;
			lock (w)
			{
				// Finds the server account behind the client's own role and seeds it with 5 of
				// item 201, reward 111, one photo, a battle result and the phone as account id.
				me = w.accounts.Find(a => a.role.roleid == info.selfRoleVO.roleId);
				w.AddReward(me, 1, 201, 5);
				w.AddReward(me, 0, 111, 1);
				me.photos.Add(new StPhotoWall("p1", 1));
				w.AddBattleResult(me, 0, 2, 300, 4);
				me.accountId = phone;
			}
			// Stores the phone as the client's saved account id, matching the server account set
			// just above.
			UnityEngine.PlayerPrefs.SetString("accId", phone);
			info.DoGetItemPkgAsk();
			// Waits for the item list reply so the sell step starts from 5 of item 201; selling 2
			// must leave 3 on both client and server.
			InProcessGame.Until(() => info.itemDic.ContainsKey(201) && info.itemDic[201].num == 5);
			InProcessGame.Notes notes = null;
			// Each step holds a call, the notification its handler sends on success and a check of
			// the changed state; the check runs under the world lock once the note has arrived.
			var steps = new (Action call, string note, Func<bool> done)[]
			{
				(() => info.DoChangeNickAsk("Renamed"), "mv_change_nick_succ", () => me.role.nickname == "Renamed"),
				(() => info.DoChangeSexAsk(1), "mv_sex_change_succ", () => me.role.sex == 1),
				(() => info.DoChangeDiyPicIdAsk(111), "mv_diy_head_change_succ", () => me.role.diyPicId == 111),
				(() => info.DoGetReplacePhotoWallAsk(), "mv_get_replace_photo_wall_succ", () => info.diyHeadList.Single().fileId == "p1"),
				(() => info.DoSellItemAsk(201, 2), "mv_sale_item_succ", () => info.itemDic[201].num == 3 && me.items[201] == 3),
				(() => info.DoChangeIpStateAsk(1), "mv_ip_change_succ", () => me.role.ipState == 1),
				(() => info.DoBattleInfoAsk(), "mv_battle_info_list_succ", () => info.bsxxList[0].rank == 2 && info.bsxxList[0].tz == 300),
				(() => info.DoGetValidationAsk(phone), "mv_get_code_succ", () => w.codes.ContainsKey(phone)),
				// The password goes with the code and account the validation's reply gave.
				(() =>
				{
					// The code is submitted first, and the password is sent only after the
					// fix-code note arrives.
					lock (w) info.DoSubmitValidationAsk(phone, w.codes[phone]);
					InProcessGame.Until(() => notes.heard.Contains("mv_fix_code_succ"));
					info.DoSubmitPasswordAsk("newpw");
				}, "mv_reset_pwd_succ", () => me.password == "newpw" && UnityEngine.PlayerPrefs.GetString("pwd") == "newpw"),
				(() => info.DoRegisterValidationAsk(fresh), "mv_register_validation_succ", () => w.codes.ContainsKey(fresh)),
			};
			// notes is assigned here, after the step lambdas were built; they capture the
			// variable, so they see this instance. mv_fix_code_succ is added because the password
			// step waits for it partway through its call.
			using (notes = new InProcessGame.Notes(steps.Select(x => x.note).Append("mv_fix_code_succ").ToArray()))
			{
				try
				{
					foreach (var (call, note, done) in steps)
					{
						call();
						InProcessGame.Until(() => notes.heard.Contains(note));
						lock (w) Assert.True(done(), note);
					}
				}
				finally
				{
					// Runs even when a step fails; the nick is restored and the role pushed so the
					// shared game keeps its original nick.
					lock (w)
					{
						me.role.nickname = InProcessGame.Nick;	// the team tests find the role by its nick
						w.PushRoleInfo(me);
					}
				}
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using ServerStandIn;
using Xunit;

namespace Game.Tests
{
	/// <summary>Settings, the info hub (account, achievements), account login, role and skill, level-up, and the InfoModel calls.</summary>
	public class InfoJobTests
	{
		static string Tip(string key)
		{
			return "label \"" + Lang.Get(key) + "\"";
		}

		static void WithServer(Action<StandInServer> body)
		{
			var server = new StandInServer();
			server.Start();
			try { body(server); }
			finally { server.Stop(); }
		}

		static Account Role(StandInServer server, string nick)
		{
			return server.world.accounts.Single(x => x.role.nickname == nick);
		}

		/// <summary>The index of the row under grid whose label is text, as the Player's path numbers it.</summary>
		static int RowOf(string shown, string grid, string text)
		{
			List<string> rows = shown.Split('\n').Where(l => l.Contains(grid + "/") && l.Contains("label")).ToList();
			return rows.FindIndex(l => l.Contains("\"" + text + "\""));
		}

		[Fact]
		public void SettingsTogglesAreKeptAcrossRestartAndPopsTipsAndCacheWork()
		{
			WithServer(server =>
			{
				string prefs;
				string cache = Path.Combine(AppContext.BaseDirectory, "persistent", "ImageCache");
				using (var p = new PlayerProcess(null, server))
				{
					p.LogIn("Sena");
					p.Do("click MainUIWin/m_btn_set");
					string shown = p.Do("show SettingWin");
					Assert.Contains("m_go_circle_close", shown);
					Assert.Contains("m_go_m_open", shown);
					Assert.DoesNotContain("m_btn_help", shown);	// hidden while Common.isAppAuditing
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
					prefs = p.prefsFile;
				}
				using (var p = new PlayerProcess(prefs, server))
				{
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
					p.Do("type m_input_email 2380000111");
					p.Do("click m_btn_get_code");
					Assert.Contains(Tip("email_format_err_tip"), p.Do("show ShowInfoTip"));
					p.Do("type m_input_email 13800001111");
					p.Do("click m_btn_get_code");
					p.WaitFor("ShowInfoTip", Tip("m_get_code_succ_tip"));
					string code;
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
				using (var p = new PlayerProcess(null, server)) p.LogIn("Acco");
				lock (server.world)
				{
					Account a = Role(server, "Acco");
					a.accountId = "13900002222";
					a.password = "secret";
					a.role.state = 1;
					a.devId = "another-device";
				}
				string prefs;
				using (var p = new PlayerProcess(null, server))
				{
					p.WaitFor("LoginWin", "m_input_nick", 30);
					p.Do("click LoginWin/m_btn_login_acc");
					p.Do("type ChangeAccIdPop/m_input_acc 13900002222");
					p.Do("type ChangeAccIdPop/m_input_pwd wrong");
					p.Do("click ChangeAccIdPop/m_btn_login");
					p.WaitFor("ShowInfoTip", File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Csv", "error_code.csv")).First(x => x.StartsWith(ErrorCode.PWD_ERROR + ",")).Substring(4));
					Assert.Contains("LoginWin", p.Do("wins"));
					p.Do("type ChangeAccIdPop/m_input_pwd secret");
					p.Do("click ChangeAccIdPop/m_btn_login");
					p.WaitFor("MainUIWin/m_txt_nick", "Acco");
					Assert.DoesNotContain("ChangeAccIdPop", p.Do("wins"));
					prefs = p.prefsFile;
				}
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
					lock (server.world) Role(server, "Achi").role.killNum = 10;
					p.Do("click MainUIWin/m_btn_info");
					p.Do("click InfoUIWin/m_btn_cjxx");
					string list = p.WaitFor("AchievementUIWin", "First Bite");
					Assert.Contains("m_txt_jindu  label \"10/10\"", list);
					Assert.Contains("m_txt_jindu  label \"10/100\"", list);
					Assert.Contains("is disabled", p.Do("click AchievementUIWin/m_looper_list/m_element_grid/1/m_btn_get"));
					p.Do("click AchievementUIWin/m_looper_list/m_element_grid/0/m_btn_get");
					p.WaitFor("SharePop/m_txt_desc", "I have eaten 10 balls in the ball battle!");
					p.WaitFor("NavigationWin/m_txt_coin", "1100");
					p.WaitFor("AchievementUIWin/m_looper_list/m_element_grid/0", "m_s_state");
					lock (server.world) Assert.Equal(new[] { 1 }, Role(server, "Achi").achievementsGot.ToArray());
					p.Do("click SharePop/m_btn_share");
					Assert.Contains(Tip("m_app_auditing_tip"), p.Do("show ShowInfoTip"));	// no share while auditing
					Assert.DoesNotContain("SharePop", p.Do("wins"));
				}
			});
		}

		[Fact]
		public void RoleAndSkillChoicesChangeTheMainWindowAndLevelUpShowsItsTip()
		{
			WithServer(server =>
			{
				using (var p = new PlayerProcess(null, server))
				{
					p.LogIn("Rosa");
					lock (server.world)
					{
						Account a = Role(server, "Rosa");
						server.world.AddReward(a, 0, 111, 1);
						server.world.AddReward(a, 6, 302, 2);
					}
					p.Do("click MainUIWin/m_btn_info");
					p.Do("click InfoUIWin/m_btn_back");
					p.WaitFor("MainUIWin/m_t_avatar", "head_ui_1");
					p.Do("click MainUIWin/m_btn_role");
					string rows = p.Do("show RoleAndSkillWin");
					p.Do("click RoleAndSkillWin/m_grid_list/" + RowOf(rows, "m_grid_list", "Spike"));
					p.WaitFor("MainUIWin/m_t_avatar", "head_ui_4");
					p.Do("click MainUIWin/m_btn_skill");
					rows = p.Do("show RoleAndSkillWin");
					Assert.Equal(2, rows.Split('\n').Count(l => l.Contains("m_grid_list/")));
					p.Do("click RoleAndSkillWin/m_grid_list/" + RowOf(rows, "m_grid_list", "Shield"));
					p.WaitFor("MainUIWin/m_t_skill", "equip_302");
					p.Do("click RoleAndSkillWin/m_btn_close");
					p.Do("wait 0.3");
					Assert.DoesNotContain("RoleAndSkillWin", p.Do("wins"));
					int lv;
					lock (server.world)
					{
						Account a = Role(server, "Rosa");
						Assert.Equal(111, a.role.picId);
						Assert.Equal(302, a.role.currentEquipId);
						server.world.AddExp(a, 100000);
						server.world.PushRoleInfo(a);
						lv = a.role.lv;
					}
					Assert.True(lv > 1);
					p.WaitFor("LVUpPop/m_txt_lv", "label \"" + Lang.Get("txt_lv_tip") + lv + "\"");
					p.Do("click LVUpPop/m_btn_ok");
					Assert.DoesNotContain("LVUpPop", p.Do("wins"));
				}
			});
		}
	
		/// <summary>One request as the game's GameServer frames it, and its reply decoded as GameServer decodes it.</summary>
		static RemoteMessageVO Ask(NetworkStream net, IRemoteSender req)
		{
			byte[] frame = BinaryProtocol.EncodeRemoteMessage(req);
			net.Write(frame, 0, frame.Length);
			while (true)
			{
				byte[] head = Read(net, 8), body = Read(net, head[4] << 24 | head[5] << 16 | head[6] << 8 | head[7]);
				var reader = new GBinaryReader(body);
				reader.ReadInt32();
				RemoteMessageVO vo = BinaryProtocol.DecodeRemoteMessage(reader, reader.ReadInt32(), false);
				if (vo.MsgId == req.msgId) return vo;
			}
		}

		static byte[] Read(NetworkStream net, int n)
		{
			var b = new byte[n];
			for (int got = 0; got < n; ) got += net.Read(b, got, n - got);
			return b;
		}

		/// <summary>
		/// The model calls no window makes. The booted game can't be driven to them (the Player has no command that calls a
		/// model), so each request the call builds goes to the server stand-in as the game sends it; the reply must decode to
		/// what the model's handler reads, with the error code it tests.
		/// </summary>
		[Fact]
		public void InfoModelCallsAreAnsweredAsTheirHandlersRead()
		{
			WithServer(server =>
			{
				using (var tcp = new TcpClient("127.0.0.1", server.Port))
				{
					NetworkStream net = tcp.GetStream();
					Func<IRemoteSender, int, RemoteMessageVO> ask = (req, err) =>
					{
						RemoteMessageVO vo = Ask(net, req);
						Assert.Equal(err, vo.ErrorCode);
						return vo;
					};
					ask(new C2GSCreateRoleAsk("", "", "Mona", 0, "dev-mona", "android", ""), 0);
					Account a;
					lock (server.world)
					{
						a = Role(server, "Mona");
						a.items[201] = 5;
						a.photos.Add(new StPhotoWall("p1", 1));
						server.world.AddBattleResult(a, 0, 2, 300, 4);
						a.accountId = "13600003333";
						a.password = "old";
					}
					ask(new C2GSChangeNickNameAsk("Mona2"), 0);
					ask(new C2GSChangeSexAsk(1), 0);
					ask(new C2GSChangeDiyPicIdAsk(101), 0);
					Assert.Equal(new[] { "p1" }, (ask(new C2GSGetReplacePhotoWallAsk(), 0).MsgData as GS2CGetReplacePhotoWallBack).cosPicList);
					Assert.IsType<GS2CSellItemBack>(ask(new C2GSSellItemAsk(201, 2), 0).MsgData);
					ask(new C2GSSellItemAsk(201, 9), ErrorCode.SELL_ERROR);
					Assert.IsType<GS2CChangeIpStateBack>(ask(new C2GSChangeIpStateAsk(1), 0).MsgData);
					Assert.Equal(2, ((ask(new C2GSBattleInfoAsk(), 0).MsgData as GS2CBattleInfoBack).battleInfo.Single() as StBattleInfo).rank);
					ask(new C2GSGetValidationAsk("13600003333"), 0);
					ask(new C2GSSubmitValidationAsk("13600003333", "bad"), ErrorCode.VALIDATION_ERROR);
					string code;
					lock (server.world) code = server.world.codes["13600003333"];
					var fixd = ask(new C2GSSubmitValidationAsk("13600003333", code), 0).MsgData as GS2CSubmitValidationBack;
					Assert.Equal(new[] { code, "13600003333" }, new[] { fixd.code, fixd.username });
					ask(new C2GSSubmitPasswordAsk(fixd.username, "new", fixd.code), 0);
					ask(new C2GSRegisterValidationAsk("13600003333"), ErrorCode.ACCOUNTID_HAVE);
					ask(new C2GSRegisterValidationAsk("13500004444"), 0);
					lock (server.world)
					{
						Assert.Equal(new object[] { "Mona2", 1, 101, 1, 3, "new" }, new object[] { a.role.nickname, a.role.sex, a.role.diyPicId, a.role.ipState, a.items[201], a.password });
						Assert.True(server.world.codes.ContainsKey("13500004444"));
					}
				}
			});
		}

		/// <summary>Owned skills sort by uses left, then days left (RoleVO.cs): the comparer must be a consistent order.</summary>
		[Fact]
		public void OwnedEquipOrderIsConsistent()
		{
			Func<int, int, int, EquipVO> e = (count, day, sort) => new EquipVO { isGet = true, lastCount = count, lastDay = day, localVO = new EquipStaticVO { sortId = sort } };
			EquipVO a = e(5, 3, 1), b = e(2, 7, 2), c = e(2, 4, 3);
			Assert.Equal(0, RoleVO.sortLastDay(a, a));
			Assert.Equal(1, RoleVO.sortLastDay(a, b));
			Assert.Equal(-1, RoleVO.sortLastDay(b, a));
			var list = new List<EquipVO> { a, b, c, e(-1, -1, 4) };
			list.Sort(RoleVO.sortLastDay);
			Assert.Equal(new[] { 3, 2, 1, 4 }, list.Select(x => x.localVO.sortId));
		}
	}
}

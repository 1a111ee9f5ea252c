using System;
using System.Collections.Generic;
using System.Linq;
using ServerStandIn;
using Xunit;
using static Game.Tests.InProcessGame;

namespace Game.Tests
{
	/// <summary>
	/// The team jobs, run in the booted program (the start's GameHost, in this process). No window opens the team
	/// windows (the main window's team button says "not open"), so a test opens them with UIManager as a button would;
	/// other players' moves (applying, inviting) are made in the server stand-in.
	/// </summary>
	[Collection("engine")]
	public class TeamJobTests
	{
		/// <summary>
		/// Every test holds this lock throughout, so no two tests change the shared player's team
		/// or group at the same time.
		/// </summary>
		static readonly object gate = new object();

		static World W { get { return Host.server.world; } }
		/// <summary>
		/// Searches the accounts by the booted nickname Nick on every call, skipping accounts with
		/// no role.
		/// </summary>
		static Account Me { get { return W.accounts.Find(a => a.role != null && a.role.nickname == Nick); } }
		static Account Seeded(string nick) { return W.seeded.Find(a => a.role.nickname == nick); }
		static InfoModel Info { get { return (InfoModel)Common.facade.RetrieveModel("InfoModel"); } }
		static TeamModel Teams { get { return (TeamModel)Common.facade.RetrieveModel("TeamModel"); } }
		static BattleModel Battle { get { return (BattleModel)Common.facade.RetrieveModel("BattleModel"); } }

		static void Open(string win)
		{
			Common.ui.SwitchWin(win, null, true, true);
			Do("wait 0.5");
		}

		/// <summary>Boots once and logs in; then each test starts on the main window with no team, no group and no pop-up,
		/// and the seeded roles a test took into the player's team are out of it again.</summary>
		static void Start()
		{
			Boot("Teamo");
			Common.ui.CloseAllPopUpWin();
			// When the player has teamState 1, every other member is removed first, each removal
			// awaited in the World, before the player exits. This frees the seeded roles a test
			// took in for the next test.
			if (Info.selfRoleVO.teamId != -1)
			{
				List<long> others = new List<long>();
				// The member ids are copied into a list under the lock, so the removal loop runs
				// with the lock released.
				lock (W) if (Info.selfRoleVO.teamState == 1) others = W.TeamOf(Me).members.Where(id => id != Me.role.roleid).ToList();
				foreach (long id in others)
				{
					Teams.DoRemoveTeamAsk(id);
					Until(() => { lock (W) return W.ByRole(id).role.teamId == -1; });
				}
				Teams.DoExitTeamAsk();
				Until(() => Info.selfRoleVO.teamId == -1);
			}
			bool grouped;
			// Group membership is read from the World. Leaving the group is then awaited on the
			// client's groupState.
			lock (W) grouped = Me.group != null;
			if (grouped)
			{
				Battle.DoExitGroupAsk();
				Until(() => Info.selfRoleVO.groupState == 0);
			}
			Open("UI/Main/MainUIWin");
		}

		/// <summary>The player becomes captain of a new team (coins given by the stand-in); returns its id.</summary>
		static long OwnTeam(string name)
		{
			// Sets coins to World.TeamCoin before asking to create the team. Returns the client's
			// teamId once teamState reads 1.
			lock (W) Me.role.coin = World.TeamCoin;
			Teams.DoCreateTeamAsk(name, 0);
			Until(() => Info.selfRoleVO.teamState == 1);
			return Info.selfRoleVO.teamId;
		}

		/// <summary>A seeded role applies to the player's team and the stand-in lets the captain's answer join it.</summary>
		static void Joins(string nick, long teamId)
		{
			lock (W)
			{
				// Under one lock, the seeded role applies to the team, and ApplyTeam must return
				// 0. The captain is found as the team's first member id. The captain's messages[0]
				// is then answered with 1 and true, and that answer must also return 0.
				Assert.Equal(0, W.ApplyTeam(Seeded(nick), teamId));
				Account captain = W.accounts.Find(a => a.role.roleid == W.teams.Find(t => t.id == teamId).members[0]);
				Assert.Equal(0, W.AnswerMessage(captain, captain.messages[0].messageId, 1, true));
			}
		}

		[Fact]
		public void TeamListShowsSeededTeamsAppliesAndCancels()
		{
			lock (gate)
			{
				Start();
				Open("UI/Team/TeamWin");
				WaitFor("TeamWin/m_grid_list/0", "Stars");
				Assert.Contains("Comets", Do("show TeamWin/m_grid_list/1"));
				Do("click TeamWin/m_grid_list/0/m_btn_apply");
				WaitFor("TeamWin/m_grid_list/0", "m_btn_cancel");
				Assert.DoesNotContain("m_btn_apply", Do("show TeamWin/m_grid_list/0"));
				// The application from the player is expected among Momo's messages. After cancel
				// it must be gone and the apply button back.
				lock (W) Assert.Contains(Seeded("Momo").messages, m => m.fromside == Me.role.roleid);
				Do("click TeamWin/m_grid_list/0/m_btn_cancel");
				WaitFor("TeamWin/m_grid_list/0", "m_btn_apply");
				lock (W) Assert.DoesNotContain(Seeded("Momo").messages, m => m.fromside == Me.role.roleid);
			}
		}

		[Fact]
		public void CreateTeamRefusesAnEmptyNameThenOpensTheNewTeam()
		{
			lock (gate)
			{
				Start();
				lock (W)
				{
					// Gives the player 6000 coins and pushes the role info. Creating Rockets must
					// leave 1000, so creating a team costs 5000.
					Me.role.coin = 6000;
					W.PushRoleInfo(Me);
				}
				Open("UI/Team/TeamWin");
				Do("click TeamWin/m_btn_create");
				// With the name input empty, the coin button only shows a tip.
				Do("click CreateTeamPop/m_btn_coin");
				WaitFor("ShowInfoTip", "Please enter a team name.");
				Do("type CreateTeamPop/m_input_name Rockets");
				Do("click CreateTeamPop/m_btn_coin");
				WaitFor("TeamInfoWin/m_txt_name", "Rockets");
				Assert.Contains("1/20", Do("show TeamInfoWin/m_txt_cysl"));
				lock (W) Assert.Equal(1000, Me.role.coin);
			}
		}

		[Fact]
		public void TeamInfoListsMembersChangesNoticeRemovesAndExits()
		{
			lock (gate)
			{
				Start();
				// Tobo joins the new team Owls, which makes 2 of 20 members.
				Joins("Tobo", OwnTeam("Owls"));
				Open("UI/Team/TeamInfoWin");
				WaitFor("TeamInfoWin/m_txt_cysl", "2/20");
				Do("click TeamInfoWin/m_btn_notice");
				Do("type ChangeTeamNoticePop/m_notice_input Train at nine");
				Do("click ChangeTeamNoticePop/m_btn_ok");
				WaitFor("TeamInfoWin/m_txt_notice", "Train at nine");
				Do("click TeamInfoWin/m_btn_mumber");
				WaitFor("TeamMumberWin/m_grid_list/1", "Tobo");
				Assert.Contains("Captain", Do("show TeamMumberWin/m_grid_list/0"));
				// Removing row 1 needs the Alert's ok. The count then returns to 1/20, and Tobo's
				// teamId to -1.
				Do("click TeamMumberWin/m_grid_list/1/m_btn_out");
				Do("click Alert/m_btn_ok");
				WaitFor("TeamMumberWin/m_txt_count", "1/20");
				lock (W) Assert.Equal(-1, Seeded("Tobo").role.teamId);
				// TeamInfoWin is opened again so that quit can be pressed. After the Alert, the
				// team list shows m_btn_create and the client's teamId is -1.
				Open("UI/Team/TeamInfoWin");
				Do("click TeamInfoWin/m_btn_quit");
				Do("click Alert/m_btn_ok");
				WaitFor("TeamWin", "m_btn_create");
				Assert.Equal(-1L, Info.selfRoleVO.teamId);
			}
		}

		[Fact]
		public void InviteAnsweredFromMsgAddTeamPopJoinsTheTeam()
		{
			lock (gate)
			{
				Start();
				// Lani invites the player. Accepting in MsgAddTeamPop must set the client's team
				// name to Comets and add the player to Lani's team in the World.
				lock (W) Assert.Equal(0, W.InviteTeam(Seeded("Lani"), Me.role.roleid));
				Open("UI/Team/TeamWin");
				Do("click TeamWin/m_btn_msg");
				WaitFor("MsgWin/m_grid_list/0", "Lani");
				Do("click MsgWin/m_grid_list/0");
				WaitFor("MsgAddTeamPop/m_txt_name", "Lani");
				Do("click MsgAddTeamPop/m_btn_ok");
				Until(() => Info.selfRoleVO.teamName == "Comets" && !Do("wins").Contains("MsgAddTeamPop"));
				lock (W) Assert.Contains(Me.role.roleid, W.TeamOf(Seeded("Lani")).members);
			}
		}

		[Fact]
		public void TeamStoreSellsForTeamContributionAndRefusesTooLittle()
		{
			lock (gate)
			{
				Start();
				OwnTeam("Shoppers");
				// With the team's exp set to 150, Ghost at row 1 costs 100. One purchase leaves
				// 50, and a second purchase is refused with a tip and no Alert.
				lock (W) W.TeamOf(Me).exp = 150;
				Open("UI/Team/TeamStoreUIWin");
				WaitFor("TeamStoreUIWin/m_txt_exp", "150");
				string ghost = WaitFor("TeamStoreUIWin/m_list_grid_role/1", "Ghost");
				Assert.Contains("label \"100\"", ghost);
				Assert.Contains("sprite jinb", ghost);
				Do("click TeamStoreUIWin/m_list_grid_role/1/m_btn_buy");
				Do("click Alert/m_btn_ok");
				WaitFor("TeamStoreUIWin/m_txt_exp", "\"50\"");
				Assert.Contains("7 days left", Do("show TeamStoreUIWin/m_list_grid_role/1"));
				// The purchase gives head picture 121 for 7 days.
				lock (W) Assert.Equal(7, Me.role.headPicId.Find(h => h.id == 121).day);
				Do("click TeamStoreUIWin/m_list_grid_role/1/m_btn_buy");
				WaitFor("ShowInfoTip", "Not enough team contribution.");
				Assert.DoesNotContain("Alert", Do("wins"));
			}
		}

		[Fact]
		public void GroupBattleFillsAtRandomInvitesAFriendAndLeaves()
		{
			lock (gate)
			{
				Start();
				Do("click MainUIWin/m_btn_tzf");
				// m_btn_random fills the group until row 2 shows a level, with the player as
				// captain in row 0. Exit must empty the model's teamBattleList.
				Do("click TeamBattleWin/m_btn_random");
				WaitFor("TeamBattleWin/m_grid_group/2", "Lv.");
				Assert.Contains("Captain", Do("show TeamBattleWin/m_grid_group/0"));
				Do("click TeamBattleWin/m_btn_exit");
				Until(() => Battle.teamBattleList.Count == 0);
				Assert.DoesNotContain("TeamBattleItem", Do("show TeamBattleWin/m_grid_group"));
				Do("click TeamBattleWin/m_btn_invite");
				string friend = WaitFor("TeamBattleWin/m_grid_allow/0", "Lv.");
				Do("click TeamBattleWin/m_grid_allow/0");
				// The friend's name is the text between the first pair of quotes in row 0's
				// output, and it must then appear in group row 1.
				WaitFor("TeamBattleWin/m_grid_group/1", friend.Split('"')[1]);
				Do("click TeamBattleWin/m_btn_close");
				Assert.DoesNotContain("TeamBattleWin", Do("show MainUIWin"));
			}
		}

		[Fact]
		public void GroupInvitationIsShownAcceptedOrRefused()
		{
			lock (gate)
			{
				Start();
				// Each invitation is made straight in the World. Refusing Zeno's invitation leaves
				// the account without a group.
				lock (W) Assert.Equal(0, W.InviteGroup(Seeded("Zeno"), new List<long> { Me.role.roleid }));
				WaitFor("InvitationPop/m_txt_title", "Zeno invites you");
				Do("click InvitationPop/m_btn_refuse");
				Do("wait 0.5");
				lock (W) Assert.Null(Me.group);
				lock (W) Assert.Equal(0, W.InviteGroup(Seeded("Kiri"), new List<long> { Me.role.roleid }));
				WaitFor("InvitationPop/m_txt_title", "Kiri invites you");
				// Holding the World lock over both taps means the refuse lands while the accept is
				// still waiting for its reply.
				lock (W)
				{
					// A refuse tapped while the accept awaits its reply sends nothing; the accept still opens the group.
					Do("click InvitationPop/m_btn_ok");
					Do("click InvitationPop/m_btn_refuse");
				}
				// The group opened by Kiri's invitation has Kiri as captain in row 0 and the
				// player in row 1.
				WaitFor("TeamBattleWin/m_grid_group/0", "Kiri");
				Assert.Contains("Captain", Do("show TeamBattleWin/m_grid_group/0"));
				Assert.Contains(Nick, Do("show TeamBattleWin/m_grid_group/1"));
			}
		}

		/// <summary>TeamModel's audit, which no window makes, offered to a caller: the accepted applicant joins the team.</summary>
		[Fact]
		public void CaptainAcceptsAnApplication()
		{
			lock (gate)
			{
				Start();
				using (var l = new Notes("mv_invite_result_succ"))
				{
					long id = OwnTeam("Auditors");
					lock (W) Assert.Equal(0, W.ApplyTeam(Seeded("Tobo"), id));
					var msgs = (MsgModel)Common.facade.RetrieveModel("MsgModel");
					// The client's MsgModel is asked for messages until a TYPE_NONE message
					// mentioning Tobo arrives. Its id is passed to DoAuditTeamAsk with 1. The test
					// then waits until mv_invite_result_succ is in heard and Tobo's teamId equals
					// the new team's id.
					msgs.DoGetMessageAsk();
					Predicate<MsgVO> applied = m => m.type == MsgVO.TYPE_NONE && m.info.Contains("Tobo");
					Until(() => msgs.msgList.Exists(applied));
					Teams.DoAuditTeamAsk(msgs.msgList.Find(applied).id, 1);
					Until(() => l.heard.Contains("mv_invite_result_succ"));
					lock (W) Assert.Equal(id, Seeded("Tobo").role.teamId);
				}
			}
		}
	}
}

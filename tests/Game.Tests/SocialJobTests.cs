using System;
using System.Linq;
using System.Text.RegularExpressions;
using ServerStandIn;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Friends, social card, photos, records and seasons, mail, rank and chat, run from the start on a server stand-in
	/// held here (seeded players Momo, Kiri, Tobo, Lani, Zeno; Momo and Kiri follow a new player, Tobo ate it twice).
	/// </summary>
	public class SocialJobTests
	{
		static void Run(string nick, Action<PlayerProcess, World, Account> job)
		{
			var server = new StandInServer();
			server.Start();
			try
			{
				using var p = new PlayerProcess(null, server);
				p.LogIn(nick);
				Account me;
				lock (server.world) me = server.world.accounts.Single(a => a.role.nickname == nick);
				job(p, server.world, me);
			}
			finally { server.Stop(); }
		}

		/// <summary>
		/// Checks the target in the for condition and then waits 0.3 seconds of game time, until
		/// the text is no longer shown. It fails once 20 seconds of wall time have passed. A target
		/// that already lacks the text returns at once, with no wait.
		/// </summary>
		static void WaitGone(PlayerProcess p, string target, string text)
		{
			for (DateTime end = DateTime.Now.AddSeconds(20); p.Do("show " + target).Contains(text); p.Do("wait 0.3"))
				Assert.True(DateTime.Now < end, text + " still shown in " + target);
		}

		/// <summary>Opens a fan's card (0 Momo, 1 Kiri) from the friend window.</summary>
		static void OpenFan(PlayerProcess p, int row, string nick)
		{
			// Opens the friend window from the main window, then its tab at index 2. Waiting for
			// the nickname before clicking the row keeps the click from landing on a list that has
			// not loaded yet.
			p.Do("click MainUIWin/m_btn_qz");
			p.Do("click FriendUIWin/m_tab_grid/2");
			p.WaitFor("FriendUIWin/m_looper_view", nick);
			p.Do("click FriendUIWin/m_looper_view/m_element_grid/" + row);
			// Returns only once the card shows the nickname, so callers can press the card's
			// buttons straight away.
			p.WaitFor("RankRoleInfoPop/m_txt_name", nick);
		}

		[Fact]
		public void FriendTabsListFollowChangesThemSearchFindsAndCodeWindowOpens()
		{
			Run("Fifi", (p, w, me) =>
			{
				// Walks the tabs in turn. Tab 2 lists both fans. Tab 3 lists Tobo with the seeded
				// count of two. Following Tobo from his card turns the button into
				// m_btn_follow_over, and tab 1 then lists him until he is unfollowed.
				OpenFan(p, 0, "Momo");
				Assert.Contains("Kiri", p.Do("show FriendUIWin/m_looper_view"));
				p.Do("click SocialUIWin/m_btn_close");
				p.Do("click FriendUIWin/m_tab_grid/3");
				p.WaitFor("FriendUIWin/m_looper_view", "Ate you 2 times");
				p.Do("click FriendUIWin/m_looper_view/m_element_grid/0");
				p.WaitFor("RankRoleInfoPop/m_txt_name", "Tobo");
				p.Do("click RankRoleInfoPop/m_btn_follow");
				p.WaitFor("RankRoleInfoPop", "m_btn_follow_over");
				p.Do("click SocialUIWin/m_btn_close");
				p.Do("click FriendUIWin/m_tab_grid/1");
				p.WaitFor("FriendUIWin/m_looper_view", "Tobo");
				p.Do("click FriendUIWin/m_looper_view/m_element_grid/0");
				p.WaitFor("RankRoleInfoPop", "m_btn_follow_over");
				p.Do("click RankRoleInfoPop/m_btn_follow_over");
				// The unfollow removes Tobo only after the server answers, so the list is polled
				// rather than read once.
				WaitGone(p, "FriendUIWin/m_looper_view", "Tobo");
				p.Do("click SocialUIWin/m_btn_close");

				p.Do("click FriendUIWin/m_btn_add");
				// An empty search must list no FriendItem. There is nothing to wait for in that
				// case, so a fixed half-second wait gives any reply time to arrive.
				p.Do("click FriendSearchPop/m_btn_search");
				p.Do("wait 0.5");
				Assert.DoesNotContain("FriendItem", p.Do("show FriendSearchPop/m_looper_view"));
				// The lowercase fragment ze is expected to find Zeno.
				p.Do("type FriendSearchPop/m_name_input ze");
				p.Do("click FriendSearchPop/m_btn_search");
				p.WaitFor("FriendSearchPop/m_looper_view", "Zeno");
				p.Do("click FriendSearchPop/m_btn_close");
				p.Do("click FriendUIWin/m_btn_code");
				p.WaitFor("InvitationCodeWin", "m_input_code");
			});
		}

		[Fact]
		public void SocialCardLikesBlocksAndOpensPrivateChat()
		{
			// Each card button toggles. The first press of m_btn_zan switches its sprite to zan
			// and the count label to 1, and the second press switches it back to buzan. Block and
			// unblock are checked in the account's blocked list after each tip.
			Run("Cara", (p, w, me) =>
			{
				OpenFan(p, 0, "Momo");
				p.Do("click RankRoleInfoPop/m_btn_zan");
				p.WaitFor("RankRoleInfoPop/m_btn_zan", "sprite zan");
				Assert.Contains("\"1\"", p.Do("show RankRoleInfoPop/m_txt_zan"));
				p.Do("click RankRoleInfoPop/m_btn_zan");
				p.WaitFor("RankRoleInfoPop/m_btn_zan", "sprite buzan");
				p.Do("click RankRoleInfoPop/m_btn_pingbi");
				p.WaitFor("ShowInfoTip", "Blocked.");
				lock (w) Assert.Single(me.blocked);
				p.Do("click RankRoleInfoPop/m_btn_pingbi");
				p.WaitFor("ShowInfoTip", "Unblocked.");
				lock (w) Assert.Empty(me.blocked);
				// The private chat opened from the card must name Momo in its header.
				p.Do("click RankRoleInfoPop/m_btn_pm");
				p.WaitFor("ChatUIWin/m_txt_pm_name", "Momo");
			});
		}

		[Fact]
		public void OwnPhotoAddedSetAsHeadAndDeletedAfterConfirm()
		{
			Run("Pia", (p, w, me) =>
			{
				// Opens the player's own social window from the top bar. Tab 1 holds the photo
				// album, whose first slot starts as the add button.
				p.Do("click NavigationWin/m_btn_info");
				p.WaitFor("SocialUIWin/m_tab_grid", "Photos");
				p.Do("click SocialUIWin/m_tab_grid/1");
				p.WaitFor("PhotoAlbumUIWin/m_head_grid", "m_btn_add");
				// Clicking the add slot makes the game call out to the platform. The output of
				// that click, plus a one-second wait, contains an openPhoto call whose fourth
				// argument is the file id used below.
				string shown = p.Do("click PhotoAlbumUIWin/m_head_grid/0") + p.Do("wait 1");
				string fileId = Regex.Match(shown, @"openPhoto\(\d+, \w+, \w+, (\w+),").Groups[1].Value;
				Assert.NotEqual("", fileId);
				// Sends GMain the upload-result message the platform would deliver, with code 0
				// and that same file id.
				p.Do("send GMain AndroidUploadPhotoResult {\"code\":0,\"message\":\"ok\",\"data\":{\"download_url\":\"u\",\"fileid\":\"" + fileId + "\"}}");
				// Once the photo is stored it takes slot 0, and the add button moves to slot 1.
				p.WaitFor("PhotoAlbumUIWin/m_head_grid/1", "m_btn_add");
				lock (w) Assert.Equal(fileId, me.photos.Single().fileId);
				Assert.Contains("PhotoItem/m_t_avatar", p.Do("show PhotoAlbumUIWin/m_head_grid/0"));
				Assert.Contains("Photos", p.Do("show SocialUIWin/m_tab_grid"));
				// After m_btn_set, the role's cosDiyPicId must hold the new photo's file id.
				p.Do("click PhotoAlbumUIWin/m_btn_set");
				p.Do("wait 0.5");
				lock (w) Assert.Equal(fileId, me.role.cosDiyPicId);
				// Delete only opens an Alert. The Single check before m_btn_ok shows the photo
				// stays in the account until the Alert is confirmed.
				p.Do("click PhotoAlbumUIWin/m_btn_del");
				p.WaitFor("Alert", "m_btn_ok");
				lock (w) Assert.Single(me.photos);
				p.Do("click Alert/m_btn_ok");
				WaitGone(p, "PhotoAlbumUIWin", fileId);
				lock (w) Assert.Empty(me.photos);
			});
		}

		[Fact]
		public void RecordsWithRanksSeasonTabSeasonRankAndPointsPop()
		{
			Run("Reco", (p, w, me) =>
			{
				// Opens Kiri's card and then tab 3, the game record list. Each row's rank badge
				// sprite must be rank_ followed by one digit, or four.
				OpenFan(p, 1, "Kiri");
				p.Do("click SocialUIWin/m_tab_grid/3");
				Assert.Matches("m_s_rank_bg  sprite (rank_\\d|four)", p.WaitFor("GameRecordUIWin/m_grid_list", "GameRecordItem"));
				int[] round;
				// Kiri's first seeded result is read under the lock. Its entries at indexes 2 and
				// 3 must appear as the first row's count and kill labels, so the list keeps the
				// same order as results. For example, a result of {_, _, 5, 3} shows "5" and "3".
				lock (w) round = w.seeded.Single(a => a.role.nickname == "Kiri").results[0];
				string row = p.Do("show GameRecordUIWin/m_grid_list/0");
				Assert.Contains("m_txt_count  label \"" + round[2] + "\"", row);
				Assert.Contains("m_txt_kill  label \"" + round[3] + "\"", row);
				// Tab 2 switches to BattleInfoPop, which must list Season 1.
				p.Do("click SocialUIWin/m_tab_grid/2");
				p.WaitFor("BattleInfoPop/m_grid_list", "Season 1");
				p.Do("click SocialUIWin/m_btn_close");
				p.Do("click FriendUIWin/m_btn_back");
				p.Do("click MainUIWin/m_btn_phb");
				p.WaitFor("RankSeasonWin/m_grid_list", "Zeno");
				// Two grants of 20 are made straight in the World, and each is pushed to the
				// client. The pop-up must then read 40, so it shows the running total and not the
				// last grant alone.
				for (int i = 1; i <= 2; i++)
				{
					lock (w) { w.AddJifen(me, 20); w.PushRoleInfo(me); }
					p.Do("wait 0.5");
				}
				p.WaitFor("SeasonJifenShow/m_txt_jifen", "\"40\"");
			});
		}

		[Fact]
		public void MailListReadTakeOnceAndDelete()
		{
			Run("Mila", (p, w, me) =>
			{
				// The welcome mail sits at the top of the list, unread (mail_state_0).
				p.Do("click MainUIWin/m_btn_mail");
				p.WaitFor("MailWin/m_grid_list/0", "mail_state_0");
				Assert.Contains("Welcome", p.Do("show MailWin/m_grid_list/0"));
				p.Do("click MailWin/m_grid_list/0");
				p.WaitFor("MailInfoPop", "m_btn_get");
				// Taking the attachment marks the row with m_s_isget. It also credits the player:
				// coins reach 1100, which is 100 above the 1000 a new role starts with, and item
				// 201 counts 2.
				p.Do("click MailInfoPop/m_btn_get");
				p.WaitFor("MailWin/m_grid_list/0", "m_s_isget");
				p.WaitFor("NavigationWin/m_txt_coin", "1100");
				lock (w) Assert.Equal(2, me.items[201]);
				// Reopening the taken mail shows m_s_isget and no get button, so an attachment can
				// be taken only once.
				p.Do("click MailWin/m_grid_list/0");
				p.WaitFor("MailInfoPop", "m_s_isget");
				Assert.DoesNotContain("m_btn_get", p.Do("show MailInfoPop"));
				p.Do("click MailInfoPop/m_btn_close");
				// Holding the World lock across both clicks means the delete is tapped before the
				// server has sent the text of mail 1.
				lock (w)
				{
					// Delete tapped on the next mail before its text came deletes nothing.
					p.Do("click MailWin/m_grid_list/1");
					p.Do("click MailInfoPop/m_btn_del");
				}
				// Once the lock is released, the Season mail's text arrives. The half-second wait
				// lets any delete the server received take effect before both mails are counted.
				p.WaitFor("MailInfoPop/m_txt_title", "Season");
				p.Do("wait 0.5");
				lock (w) Assert.Equal(2, me.mails.Count);
				// This delete comes after the text is shown and does remove the mail. The counter
				// then reads 1/50.
				p.Do("click MailInfoPop/m_btn_del");
				p.WaitFor("MailWin/m_txt_num", "1/50");
				Assert.DoesNotContain("Season", p.Do("show MailWin"));
			});
		}

		[Fact]
		public void RankTypesListInOrderAndRowOpensCard()
		{
			Run("Rana", (p, w, me) =>
			{
				// m_btn_other leads from the season rank window to the other rank types. The
				// player's own name in the grid shows that the first list has loaded.
				p.Do("click MainUIWin/m_btn_phb");
				p.Do("click RankSeasonWin/m_btn_other");
				p.WaitFor("RankUIWin/m_rank_grid", "Rana");
				// On tab 3, the six Kills values are read in screen order and must equal
				// themselves sorted from high to low. For example, 9, 7, 7, 4, 2, 0 passes, while
				// 7, 9, … fails.
				p.Do("click RankUIWin/m_tab_grid/3");
				string shown = p.WaitFor("RankUIWin/m_rank_grid", "Kills: ");
				int[] kills = Regex.Matches(shown, "Kills: (\\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
				// Six rows are the five seeded players plus Rana.
				Assert.Equal(6, kills.Length);
				Assert.Equal(kills.OrderByDescending(k => k), kills);
				// The first name label belongs to the top row, so clicking row 0 must open that
				// player's card.
				string first = Regex.Match(shown, "m_txt_name  label \"(\\w+)\"").Groups[1].Value;
				p.Do("click RankUIWin/m_rank_grid/0");
				p.WaitFor("RankRoleInfoPop/m_txt_name", first);
			});
		}

		[Fact]
		public void ChatWorldPrivateAndHorn()
		{
			Run("Chad", (p, w, me) =>
			{
				// The world channel already holds Momo's seeded greeting. A sent line is listed as
				// the nickname, a colon and the text.
				p.Do("click MainUIWin/m_btn_chat");
				p.WaitFor("ChatUIWin/m_grid_list", "Momo: Hello everyone!");
				p.Do("type ChatUIWin/m_input hi all");
				p.Do("click ChatUIWin/m_btn_send");
				p.WaitFor("ChatUIWin/m_grid_list", "Chad: hi all");
				p.Do("click ChatUIWin/m_btn_horn");
				p.Do("type ChatUIWin/m_input big news");
				p.Do("click ChatUIWin/m_btn_send");
				p.WaitFor("ChatUIWin/m_grid_list", "Chad: big news");
				p.Do("click ChatUIWin/m_btn_close");
				// The private chat with Momo lists the new line but not the world line hi all, so
				// private and world lines stay apart.
				OpenFan(p, 0, "Momo");
				p.Do("click RankRoleInfoPop/m_btn_pm");
				p.WaitFor("ChatUIWin/m_txt_pm_name", "Momo");
				p.Do("type ChatUIWin/m_input psst");
				p.Do("click ChatUIWin/m_btn_send");
				p.WaitFor("ChatUIWin/m_grid_list", "Chad: psst");
				Assert.DoesNotContain("hi all", p.Do("show ChatUIWin/m_grid_list"));
			});
		}

		[Fact]
		public void FullHornListDropsTheOldestLine()
		{
			Run("Hoho", (p, w, me) =>
			{
				lock (w) me.role.rmb = 1000;
				p.Do("click MainUIWin/m_btn_chat");
				p.Do("click ChatUIWin/m_btn_horn");
				// Each line is awaited with its quotes, so h1 never matches h10 to h19, and h3
				// never matches h30 or h31.
				for (int i = 1; i <= 31; i++)
				{
					p.Do("type ChatUIWin/m_input h" + i);
					p.Do("click ChatUIWin/m_btn_send");
					p.WaitFor("ChatUIWin/m_grid_list", "\"Hoho: h" + i + "\"");
				}
				// After 31 lines the list keeps 30 ChatItem rows. The oldest, h1, is gone and h2
				// is now the oldest left.
				string shown = p.Do("show ChatUIWin/m_grid_list");
				Assert.Equal(30, Regex.Matches(shown, "ChatItem").Count);
				Assert.DoesNotContain("\"Hoho: h1\"", shown);
				Assert.Contains("\"Hoho: h2\"", shown);
			});
		}
	}
}

namespace Game.Tests
{
	/// <summary>The message list: only the team windows open it (the main window's team button is not open), so it runs
	/// on the game booted in this process, opened as TeamWin's message button does.</summary>
	[Collection("engine")]
	public class MessageJobTests
	{
		/// <summary>
		/// Returns the index of the first of rows 0 to 9 whose text contains text, and throws if
		/// none does. Rows past 9 are never looked at.
		/// </summary>
		static int Row(string text)
		{
			for (int i = 0; i < 10; i++)
				if (InProcessGame.Do("show MsgWin/m_grid_list/" + i).Contains(text)) return i;
			throw new Exception(text + " not listed");
		}

		[Fact]
		public void MessagesListDeleteAndRefuseATeamInvite()
		{
			// A team joined earlier in this process is left and waited out first. The final check
			// relies on the player starting with teamId -1.
			InProcessGame.Boot("Msgo");
			Common.ui.CloseAllPopUpWin();
			Common.ui.SwitchWin("UI/Main/MainUIWin");
			World w = InProcessGame.Host.server.world;
			var info = (InfoModel)Common.facade.RetrieveModel(InfoModel.NAME);
			if (info.selfRoleVO.teamId != -1)
			{
				((TeamModel)Common.facade.RetrieveModel(TeamModel.NAME)).DoExitTeamAsk();
				InProcessGame.Until(() => info.selfRoleVO.teamId == -1);
			}
			Account me;
			StMessageInfo hello, invite;
			// Momo's invite, which must return 0, is read from messages[0]. A plain Hello message
			// from Momo is then added.
			lock (w)
			{
				me = w.accounts.Find(a => a.role != null && a.role.nickname == InProcessGame.Nick);
				Account momo = w.seeded.Find(a => a.role.nickname == "Momo");
				Assert.Equal(0, w.InviteTeam(momo, me.role.roleid));
				invite = me.messages[0];
				hello = w.AddMessage(me, momo.role.roleid, "Hello");
			}
			Common.ui.SwitchWin("UI/Msg/MsgWin");
			InProcessGame.WaitFor("MsgWin/m_grid_list", "Hello");
			// Hello is found by its text, and its m_btn_del removes it. After that the World no
			// longer returns the message by its id.
			InProcessGame.Do("click MsgWin/m_grid_list/" + Row("Hello") + "/m_btn_del");
			InProcessGame.Until(() => !InProcessGame.Do("show MsgWin/m_grid_list").Contains("Hello"));
			lock (w) Assert.Null(w.Message(me, hello.messageId));
			// Cancel on MsgAddTeamPop closes the pop-up and leaves the player without a team. The
			// invite's type then reads 2.
			InProcessGame.Do("click MsgWin/m_grid_list/" + Row("Momo invite"));
			InProcessGame.WaitFor("MsgAddTeamPop/m_txt_name", "Momo");
			InProcessGame.Do("click MsgAddTeamPop/m_btn_cancel");
			InProcessGame.Until(() => !InProcessGame.Do("wins").Contains("MsgAddTeamPop"));
			Assert.Equal(-1L, info.selfRoleVO.teamId);
			lock (w) Assert.Equal(2, invite.type);
		}
	}
}

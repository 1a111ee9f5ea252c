/*
 * Plays rounds in the booted player and checks what the arena and its pops show: solo play,
 * splitting and skills, quitting, being eaten and reviving, a full round, and the group and
 * challenge modes. Tests that read or change the server-side account start their own StandInServer
 * through WithServer; the others use a PlayerProcess without one. Moves are touches and keys, and
 * each check waits for text in a window dump, since the arena changes over frames.
 */
using System;
using System.Linq;
using ServerStandIn;
using Xunit;

namespace Game.Tests
{
	/// <summary>The battle jobs: a round in the arena, its end, challenge mode, watching and the group battle, run through the booted program.</summary>
	public class BattleJobTests
	{
		static void WithServer(Action<StandInServer> body)
		{
			// The server is stopped in finally, so a failed assertion in body does not leave it
			// running.
			var server = new StandInServer();
			server.Start();
			try { body(server); }
			finally { server.Stop(); }
		}

		static Account Role(StandInServer server, string nick)
		{
			// Single throws unless exactly one account has the nick, so each test logs in under
			// its own name. The lock ends on return, so callers that change the account take it
			// again.
			lock (server.world) return server.world.accounts.Single(x => x.role.nickname == nick);
		}

		/// <summary>The arena: the first stage is the window's own, a rebuilt one sits on the battle layer.</summary>
		static string Stage(PlayerProcess p)
		{
			return p.Do("show GameViewWin") + p.Do("show UI/Battle");
		}

		static int Weight(PlayerProcess p)
		{
			string line = p.Do("show GameViewWin/m_txt_weight");
			int n;
			// The value is the text between the first two quotes: m_txt_weight  label "130" splits
			// into the prefix, 130 and an empty rest, giving 130; text that is not a number gives
			// 0.
			return int.TryParse(line.Split('"')[1], out n) ? n : 0;
		}

		/// <summary>Steers right into Big Bob, the big rival, until the eaten notice comes.</summary>
		static void BeEaten(PlayerProcess p, string window)
		{
			// At most eight touches, each followed by a 2 second wait; the assertion after the
			// loop fails if the window never came.
			for (int i = 0; i < 8 && !p.Do("wins").Contains(window); i++)
			{
				p.Do("touch 900 320");
				p.Do("wait 2");
			}
			Assert.Contains(window, p.Do("wins"));
		}

		static PlayerProcess Begin(string nick, StandInServer server = null)
		{
			var p = new PlayerProcess(null, server);
			p.LogIn(nick);
			p.Do("click MainUIWin/m_btn_xsf");
			// A weight of 100 on the label marks a fresh round as started.
			p.WaitFor("GameViewWin/m_txt_weight", "\"100\"");
			return p;
		}

		[Fact]
		public void SoloRoundShowsOwnBallRivalsAndFoodCountsDownAndEatingAddsWeight()
		{
			using var p = Begin("Solo");
			string stage = Stage(p);
			Assert.Contains("SporeItem/m_txt_name  label \"Solo\"", stage);
			Assert.Contains("SporeItem/m_txt_name  label \"Big Bob\"", stage);
			Assert.Contains("m_food_layer/FoodItem", stage);
			string t1 = p.Do("show GameViewWin/m_txt_time");
			// Right after the start the timer reads 00:5 and a digit; the last assertion checks
			// that it has moved on once eating is done.
			Assert.Contains("label \"00:5", t1);
			// Touches at heights cycling 260, 320, 380, since i % 3 - 1 gives -1, 0, 1, up to
			// eight times until the weight passes 100.
			for (int i = 0; i < 8 && Weight(p) <= 100; i++) p.Do("touch 250 " + (320 + 60 * (i % 3 - 1)));
			Assert.True(Weight(p) > 100);
			Assert.NotEqual(t1, p.Do("show GameViewWin/m_txt_time"));
		}

		[Fact]
		public void SplitShootAndSkillChangeTheNextFrames()
		{
			using var p = Begin("Spliter");
			p.Do("key W");
			p.Do("wait 0.5");
			// Splitting must leave exactly two balls named after the player across both arena
			// dumps.
			Assert.Equal(2, Stage(p).Split('\n').Count(l => l.Contains("label \"Spliter\"") && l.Contains("SporeItem")));
			p.Do("click GameViewWin/m_btn_shot");
			p.Do("wait 0.5");
			Assert.Contains("BulletItem", Stage(p));
			Assert.True(Weight(p) < 100);
			p.Do("key E");
			p.WaitFor("GameViewWin", "m_s_skill  sprite skill_301");
			Assert.Contains("Cooldown", p.Do("show GameViewWin/m_txt_skillcd"));
			p.Do("key E");
			p.WaitFor("ShowInfoTip", "The skill is cooling down.");
		}

		[Fact]
		public void QuitAsksFirstThenReturnsToTheMainWindowLoggedIn()
		{
			using var p = Begin("Quitter");
			p.Do("click GameViewWin/m_btn_quit");
			Assert.Contains("Do you really want to leave the battle?", p.Do("show Alert"));
			// Cancelling keeps the battle window; only OK leaves, and a new round can then start
			// from the main window.
			p.Do("click Alert/m_btn_cancel");
			Assert.Contains("UI/Battle/GameViewWin", p.Do("wins"));
			p.Do("click GameViewWin/m_btn_quit");
			p.Do("click Alert/m_btn_ok");
			p.WaitFor("MainUIWin", "m_txt_nick  label \"Quitter\"");
			p.Do("click MainUIWin/m_btn_xsf");
			p.WaitFor("GameViewWin/m_txt_weight", "\"100\"");
		}

		[Fact]
		public void EatenShowsGameOverWithReviveRefusedWithoutRmbPlayAgainAndBack()
		{
			WithServer(server =>
			{
				using var p = Begin("Eaten", server);
				BeEaten(p, "GameOverPop");
				string pop = p.Do("show GameOverPop");
				Assert.Contains("m_txt_title  label \"You were eaten by Big Bob\"", pop);
				Assert.Contains("m_txt_left  label \"Revives left: 2\"", pop);
				p.Do("click GameOverPop/m_btn_fuhuo");
				p.Do("click Alert/m_btn_ok");
				p.Do("wait 1");
				Assert.DoesNotContain("GameOverPop", p.Do("wins"));
				// After one paid revive the server account holds 40 gems, and the next pop shows
				// one revive left instead of two.
				Assert.Equal(40, Role(server, "Eaten").role.rmb);
				BeEaten(p, "GameOverPop");
				Assert.Contains("Revives left: 1", p.Do("show GameOverPop"));
				// Setting gems to 5 on the server, under its lock, makes the next revive
				// unaffordable: the tip shows and the pop stays open.
				lock (server.world) Role(server, "Eaten").role.rmb = 5;
				p.Do("click GameOverPop/m_btn_fuhuo");
				p.Do("click Alert/m_btn_ok");
				p.WaitFor("ShowInfoTip", "Not enough gems.");
				Assert.Contains("GameOverPop", p.Do("wins"));
				p.Do("click GameOverPop/m_btn_start");
				p.WaitFor("GameViewWin/m_txt_weight", "\"100\"");
				Assert.DoesNotContain("GameOverPop", p.Do("wins"));
				BeEaten(p, "GameOverPop");
				p.Do("click GameOverPop/m_btn_back");
				p.WaitFor("MainUIWin", "m_txt_nick  label \"Eaten\"");
			});
		}

		/// <summary>A round steered throughout (moves get no reply) ends with its results, its reward and the level it reached.</summary>
		[Fact]
		public void SteeredRoundEndsWithTheResultsTheRewardAndTheLevelUp()
		{
			WithServer(server =>
			{
				using var p = new PlayerProcess(null, server);
				p.LogIn("Ender");
				// With 99 experience added first, the end of the round is expected to raise the
				// role to level 2, shown in LVUpPop.
				lock (server.world) server.world.AddExp(Role(server, "Ender"), 99);
				p.Do("click MainUIWin/m_btn_xsf");
				p.WaitFor("GameViewWin/m_txt_weight", "\"100\"");
				// Touches after every 3 second wait, for up to 75 seconds of wall-clock time,
				// until the results window opens; a Confirm window at any point fails the test.
				for (DateTime end = DateTime.Now.AddSeconds(75); !p.Do("wins").Contains("BattleOverWin"); p.Do("wait 3"))
				{
					Assert.True(DateTime.Now < end, "no results");
					Assert.DoesNotContain("Confirm", p.Do("wins"));
					p.Do("touch 300 320");
				}
				string over = p.Do("show BattleOverWin");
				Assert.Contains("selfItem/m_txt_nick  label \"Ender\"", over);
				Assert.Contains("m_grid_list/BattleOverItem/m_txt_nick  label \"Big Bob\"", over);
				Assert.Contains("m_grid_list/BattleOverItem/m_txt_rank  label \"5\"", over);
				p.WaitFor("LVUpPop/m_txt_lv", "label \"" + Lang.Get("txt_lv_tip") + "2\"");
				StRole r = Role(server, "Ender").role;
				Assert.Equal(1, r.battleNum);
				// The server must record one battle and more coins than a new role starts with.
				Assert.True(r.coin > World.StartCoin);
				p.Do("click LVUpPop/m_btn_ok");
				p.Do("click BattleOverWin/m_btn_back");
				p.WaitFor("MainUIWin", "m_txt_nick  label \"Ender\"");
				Assert.DoesNotContain("LVUpPop", p.Do("wins"));
			});
		}

		[Fact]
		public void GroupBattleRanksTheTeamsPointsToTeammatesAndEndsWithTeamNames()
		{
			using var p = new PlayerProcess();
			p.LogIn("Grouper");
			p.Do("click MainUIWin/m_btn_tzf");
			p.Do("click TeamBattleWin/m_btn_random");
			p.WaitFor("TeamBattleWin/m_grid_group", "Captain");
			p.Do("click TeamBattleWin/m_btn_close");
			p.Do("click MainUIWin/m_btn_tzf");
			// In this mode the rank list holds the team names Red, Blue and Green, not player
			// names.
			string rank = p.WaitFor("GameViewWin/m_list_rank", "m_txt_nick  label \"Red\"");
			Assert.Contains("m_txt_nick  label \"Blue\"", rank);
			Assert.Contains("m_txt_nick  label \"Green\"", rank);
			// Two teammate pointers are expected on the team layer, counted by lines ending in
			// TeamDireItem.
			Assert.Equal(2, p.Do("show GameViewWin/m_team_layer").Split('\n').Count(l => l.EndsWith("TeamDireItem")));
			// Unlike the other waits, this one passes 75, as it lasts until the round ends.
			string over = p.WaitFor("BattleOverWin", "m_self_rank", 75);
			// Result names carry the team in NGUI colour markup: [00FF00] opens green and [-]
			// closes it.
			Assert.Contains("selfItem/m_txt_nick  label \"[00FF00][Red][-]Grouper\"", over);
			Assert.Contains("BattleOverItem/m_txt_nick  label \"[00FF00][Blue][-]Big Bob\"", over);
			p.Do("click BattleOverWin/m_btn_back");
			p.WaitFor("MainUIWin", "m_txt_nick  label \"Grouper\"");
			p.Do("click MainUIWin/m_btn_xsf");
			p.WaitFor("GameViewWin/m_txt_weight", "label \"1");
			// A solo round played after the group battle must show no teammate pointers.
			Assert.DoesNotContain("TeamDireItem", p.Do("show GameViewWin/m_team_layer"));
		}

		[Fact]
		public void BattleSettingsToggleMusicAndTheBallCirclesAtOnce()
		{
			using var p = Begin("Setter");
			Assert.DoesNotContain("m_go_circle", Stage(p));
			p.Do("click GameViewWin/m_btn_set");
			p.Do("click SettingBattleWin/m_btn_circle");
			Assert.Contains("m_go_circle_open", p.Do("show SettingBattleWin"));
			// Turning circles on gives one to each of the five balls in the arena dumps, and
			// turning them off removes every one.
			Assert.Equal(5, Stage(p).Split('\n').Count(l => l.EndsWith("SporeItem/m_go_circle")));
			p.Do("click SettingBattleWin/m_btn_circle");
			Assert.DoesNotContain("m_go_circle", Stage(p));
			Assert.Contains("m_go_b_open", p.Do("show SettingBattleWin"));
			p.Do("click SettingBattleWin/m_btn_battle");
			Assert.Contains("m_go_b_close", p.Do("show SettingBattleWin"));
			p.Do("click SettingBattleWin/m_btn_close");
			Assert.DoesNotContain("SettingBattleWin", p.Do("wins"));
		}

		[Fact]
		public void ChallengeModeCostsEnergyCountsLivesAndEndsWithTheReward()
		{
			WithServer(server =>
			{
				using var p = new PlayerProcess(null, server);
				p.LogIn("Champ");
				lock (server.world)
				{
					// Experience is added and the role pushed to the player; the 0.5 wait lets the
					// push arrive before the challenge button is used.
					server.world.AddExp(Role(server, "Champ"), 1000);
					server.world.PushRoleInfo(Role(server, "Champ"));
				}
				p.Do("wait 0.5");
				p.Do("click MainUIWin/m_btn_gsf");
				string pop = p.WaitFor("BattleBeginPop", "m_txt_cur_energy  label \"10\"");
				Assert.Contains("m_txt_life  label \"x2\"", pop);
				p.Do("click BattleBeginPop/m_btn_vh_info");
				Assert.Contains("UI/Battle/VHInfoPop", p.Do("wins"));
				p.Do("click VHInfoPop/m_btn_close");
				p.Do("click BattleBeginPop/m_btn_add_energy");
				Assert.Contains("Refill energy for 20 gems?", p.Do("show Alert"));
				p.Do("click Alert/m_btn_cancel");
				Assert.Contains("SkillChooseItem/m_s_isselect", p.Do("show BattleBeginPop"));
				p.Do("click BattleBeginPop/m_grid_skill/0");
				p.Do("wait 0.5");
				// Clicking the first skill, which starts selected, clears its selection.
				Assert.DoesNotContain("m_s_isselect", p.Do("show BattleBeginPop"));
				p.Do("click BattleBeginPop/m_btn_start");
				p.WaitFor("GameViewWin/m_txt_gs_times", "Lives: 2");
				// Starting spends one energy: 10 before, 9 on the server after.
				Assert.Equal(9, Role(server, "Champ").role.power);
				BeEaten(p, "VHModeRewardPop");
				string reward = p.Do("show VHModeRewardPop");
				Assert.Contains("m_txt_rank  label \"No.", reward);
				Assert.Contains("m_txt_coin  label \"1", reward);
				p.Do("click VHModeRewardPop/m_btn_close");
				p.WaitFor("MainUIWin", "m_txt_nick  label \"Champ\"");
			});
		}

		[Fact]
		public void LeftChallengeRewardWaitsOnTheServerAndIsFetchedFromTheMainWindow()
		{
			WithServer(server =>
			{
				using var p = new PlayerProcess(null, server);
				p.LogIn("Leaver");
				lock (server.world)
				{
					server.world.AddExp(Role(server, "Leaver"), 1000);
					server.world.PushRoleInfo(Role(server, "Leaver"));
				}
				p.Do("wait 0.5");
				p.Do("click MainUIWin/m_btn_gsf");
				p.WaitFor("BattleBeginPop", "m_btn_start");
				p.Do("click BattleBeginPop/m_btn_start");
				p.WaitFor("GameViewWin/m_txt_gs_times", "Lives: 2");
				// Leaving a challenge round through quit and OK keeps its reward on the server;
				// the next challenge click shows it and pays the coins, and the click after that
				// opens the usual start pop.
				p.Do("click GameViewWin/m_btn_quit");
				p.Do("click Alert/m_btn_ok");
				p.WaitFor("MainUIWin", "m_txt_nick  label \"Leaver\"");
				p.Do("wait 1");
				long coin = Role(server, "Leaver").role.coin;
				p.Do("click MainUIWin/m_btn_gsf");
				p.WaitFor("VHModeRewardPop", "m_txt_rank  label \"No.");
				Assert.True(Role(server, "Leaver").role.coin > coin);
				p.Do("click VHModeRewardPop/m_btn_close");
				p.Do("click MainUIWin/m_btn_gsf");
				p.WaitFor("BattleBeginPop", "m_btn_start");
			});
		}

		[Fact]
		public void WatchAFriendsGameWithoutInputThenJoinIt()
		{
			using var p = new PlayerProcess();
			p.LogIn("Watcher");
			for (int join = 0; join < 2; join++)
			{
				p.Do("click MainUIWin/m_btn_phb");
				string rows = p.WaitFor("RankSeasonWin", "label \"Momo\"");
				// Row is Momo's index among the rank rows' name lines, for example 3 if Momo's is
				// the fourth such line, and serves as the grid child index.
				int row = rows.Split('\n').Where(l => l.Contains("SeasonRankItem/m_txt_name")).ToList().FindIndex(l => l.Contains("\"Momo\""));
				p.Do("click RankSeasonWin/m_grid_list/" + row);
				p.WaitFor("RankRoleInfoPop/m_txt_state", "In battle");
				// The first pass watches the game and the second joins it.
				p.Do(join == 0 ? "click RankRoleInfoPop/m_btn_gz" : "click RankRoleInfoPop/m_btn_add");
				p.WaitFor("GameViewWin", "m_txt_weight  label \"");
				string view = p.Do("show GameViewWin");
				Assert.Contains("SporeItem/m_txt_name  label \"Momo\"", Stage(p));
				if (join == 0)
				{
					Assert.DoesNotContain("m_btn_split", view);
					Assert.DoesNotContain("m_btn_shot", view);
					// The watcher count shows once it arrives (it was hidden right after being set).
					Assert.Contains("m_txt_watch_count  label \"Watching: 1\"", view);
					p.Do("click GameViewWin/m_btn_quit");
					p.Do("click Alert/m_btn_ok");
					p.WaitFor("MainUIWin", "m_txt_nick  label \"Watcher\"");
				}
				else
				{
					Assert.Contains("m_btn_split", view);
					Assert.Contains("SporeItem/m_txt_name  label \"Watcher\"", Stage(p));
				}
			}
		}
	}
}

/*
 * Runs the activity screens of the booted player end to end: chests, the seven-day sign-in, buying
 * coins with gems and the evolve list. Each test logs in under its own nickname and drives a
 * PlayerProcess with click, show and wait commands. Before each next step it waits for the
 * expected text in a window dump, since the screens change over later frames. Reveal and BuyAgain
 * let tests open chest after chest, and the rewards Reveal reads are summed so the evolve list can
 * be checked against them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	/// <summary>The jobs of chests, seven-day sign-in, coin buying and evolving, run through the booted program.</summary>
	public class ActivityJobTests
	{
		/// <summary>
		/// Reads one reward from the reward list dump: a name label, then a later line whose count
		/// label is x and digits. Lines ending label "Crystal" and label "x2" give group 1 Crystal
		/// and group 2 2.
		/// </summary>
		static readonly Regex reward = new Regex("m_txt_name  label \"([^\"]*)\"\\s*\\n.*m_txt_num  label \"x(\\d+)\"");

		/// <summary>Lets the open chest reveal its n rewards, closing each rare reward pop; counts the pops.</summary>
		static List<KeyValuePair<string, int>> Reveal(PlayerProcess p, int n, ref int pops)
		{
			// Counts polls in a row that saw all n rewards; a pop resets it, so the list must
			// settle again after the pop is closed.
			int settled = 0;
			// At most 80 polls before giving up, and each poll that finds no pop ends with a 0.3
			// wait.
			for (int i = 0; i < 80; i++)
			{
				// A rare reward opens its own pop over the list, which must show its text and be
				// closed before the list can be read.
				if (p.Do("wins").Contains("UI/Activity/RewardPopWin"))
				{
					Assert.Contains("You got", p.Do("show RewardPopWin"));
					p.Do("click RewardPopWin/m_btn_close");
					pops++;
					settled = 0;
					continue;
				}
				var got = reward.Matches(p.Do("show RewardListPopWin/m_go_info")).Select(m => new KeyValuePair<string, int>(m.Groups[1].Value, int.Parse(m.Groups[2].Value))).ToList();
				// The last tween ends a frame after it shows, and a rare last reward opens its pop: only when all n
				// are still shown a moment later with no pop does the list take clicks.
				if (got.Count == n && settled++ > 0) return got;
				p.Do("wait 0.3");
			}
			throw new Exception("rewards not revealed");
		}

		/// <summary>Buys the chest again in the reward list and waits until its old rewards are put away.</summary>
		static void BuyAgain(PlayerProcess p)
		{
			p.Do("click RewardListPopWin/m_btn_buy");
			// Waiting until the info panel reports no active object keeps the next Reveal from
			// counting the previous chest's rewards.
			p.WaitFor("RewardListPopWin/m_go_info", "no active object");
		}

		static PlayerProcess Chests(string nick)
		{
			var p = new PlayerProcess();
			p.LogIn(nick);
			p.Do("click MainUIWin/m_btn_activity");
			p.WaitFor("ChestUIWin", "Open (1 left)");
			return p;
		}

		[Fact]
		public void FreeChestRevealsItsRewardsAndTheyReachTheRole()
		{
			using var p = Chests("Chesty");
			Assert.Contains("label \"50\"", p.Do("show ChestUIWin"));
			p.Do("click ChestUIWin/m_grid_list/0/m_btn_open");
			int pops = 0;
			var got = Reveal(p, 3, ref pops);
			p.WaitFor("ChestUIWin", "label \"100\"");
			p.Do("click RewardListPopWin/m_btn_close");
			Assert.DoesNotContain("RewardListPopWin", p.Do("wins"));
			p.Do("click ChestUIWin/m_btn_back");
			p.Do("click MainUIWin/m_btn_evolve");
			// The expected count is the sum of every Bubble Shard reward among the three; with
			// none the sum is 0, so the list must show Bubble Shard 0/5.
			p.WaitFor("EvolveListUIWin", "Bubble Shard " + got.Where(r => r.Key == "Bubble Shard").Sum(r => r.Value) + "/5");
		}

		[Fact]
		public void RareRewardsPopOneAfterAnotherThenTheListCloses()
		{
			using var p = Chests("Rary");
			p.Do("click ChestUIWin/m_grid_list/0/m_btn_open");
			int pops = 0;
			// A pop is not certain for each chest, so chests are bought until two pops were seen
			// or nine were opened; the first is already open from the click above, so only later
			// rounds buy again.
			for (int i = 0; pops < 2 && i < 9; i++)
			{
				if (i > 0) BuyAgain(p);
				Reveal(p, 3, ref pops);
			}
			Assert.True(pops >= 2);
			p.Do("click RewardListPopWin/m_btn_close");
			Assert.DoesNotContain("RewardListPopWin", p.Do("wins"));
		}

		[Fact]
		public void RmbChestWithTooLittleRmbGivesATip()
		{
			using var p = Chests("Poory");
			p.Do("click NavigationWin/m_btn_add_coin");
			p.Do("click BuyCoinPopWin/m_btn_buy");
			// With gems at 40 after one coin purchase, opening the second chest must give only the
			// not-enough tip and no Alert window.
			p.WaitFor("NavigationWin", "m_txt_rmb  label \"40\"");
			p.Do("click BuyCoinPopWin/m_btn_close");
			p.Do("click ChestUIWin/m_grid_list/1/m_btn_open");
			p.WaitFor("ShowInfoTip", "Not enough gems");
			Assert.DoesNotContain("Alert", p.Do("wins"));
		}

		[Fact]
		public void SevenDaySignInClaimsTodayOnce()
		{
			using var p = Chests("Signy");
			p.Do("click ChestUIWin/m_btn_sign");
			string days = p.WaitFor("SevenDayPop", "Day 7");
			Assert.Contains("Claim\"", days);
			Assert.Equal(6, Regex.Matches(days, "Not yet").Count);
			p.Do("click SevenDayPop/m_scroll_view/m_list_day/0/m_btn_state");
			p.WaitFor("ShowInfoTip", "Received.");
			p.WaitFor("NavigationWin", "m_txt_coin  label \"1200\"");
			p.Do("click ChestUIWin/m_btn_sign");
			p.WaitFor("SevenDayPop", "Claimed");
			// After the claim, both today's button and the next day's are disabled.
			Assert.Contains("is disabled", p.Do("click SevenDayPop/m_scroll_view/m_list_day/0/m_btn_state"));
			Assert.Contains("is disabled", p.Do("click SevenDayPop/m_scroll_view/m_list_day/1/m_btn_state"));
		}

		[Fact]
		public void BuyCoinsTakesRmbUntilThereIsTooLittle()
		{
			using var p = new PlayerProcess();
			p.LogIn("Coiny");
			p.Do("click NavigationWin/m_btn_add_coin");
			p.Do("click BuyCoinPopWin/m_btn_buy");
			p.WaitFor("NavigationWin", "m_txt_coin  label \"2000\"");
			p.WaitFor("ShowInfoTip", "Bought.");
			// Gems are expected at 30, 20, 10 and 0 after the second to fifth buys, so each costs
			// 10 from 50. The first buy showed 2000 coins, so each adds 1000, and five give the
			// 6000 checked after the sixth is refused.
			for (int rmb = 30; rmb >= 0; rmb -= 10)
			{
				p.Do("click BuyCoinPopWin/m_btn_buy");
				p.WaitFor("NavigationWin", "m_txt_rmb  label \"" + rmb + "\"");
			}
			p.Do("click BuyCoinPopWin/m_btn_buy");
			p.WaitFor("ShowInfoTip", "Not enough gems.");
			Assert.Contains("m_txt_coin  label \"6000\"", p.Do("show NavigationWin"));
		}

		[Fact]
		public void EvolveListRefusesWithoutItemsAndAGetWayPopBuysTheCharacter()
		{
			using var p = new PlayerProcess();
			p.LogIn("Evoly");
			p.Do("click MainUIWin/m_btn_evolve");
			string list = p.WaitFor("EvolveListUIWin", "Spike 1/2");
			Assert.Contains("Bubble Shard 0/5", list);
			p.Do("click EvolveListUIWin/m_btn_evolve");
			p.WaitFor("ShowInfoTip", "Not enough materials");
			p.Do("click EvolveListUIWin/m_grid_list/2");
			p.WaitFor("RoleGetWayPop", "label \"500\"");
			Assert.Contains("Crystal 0/2", p.Do("show EvolveListUIWin"));
			p.Do("click EvolveListUIWin/m_btn_compose");
			p.WaitFor("ShowInfoTip", "Not enough materials");
			p.Do("click EvolveListUIWin/m_btn_hecheng");
			p.WaitFor("ShowInfoTip", "Not enough materials");
			p.Do("click RoleGetWayPop/m_btn_store");
			p.Do("click Alert/m_btn_ok");
			p.WaitFor("EvolveListUIWin", "Star Dust 0/2");
			Assert.Contains("m_txt_coin  label \"500\"", p.Do("show NavigationWin"));
			Assert.DoesNotContain("RoleGetWayPop", p.Do("wins"));
		}

		[Fact]
		public void EvolveComposeAndCraftWithEnoughItems()
		{
			using var p = Chests("Richy");
			p.Do("click ChestUIWin/m_grid_list/0/m_btn_open");
			var have = new Dictionary<string, int> { ["Bubble Shard"] = 0, ["Star Dust"] = 0, ["Crystal"] = 0 };
			int pops = 0;
			// Keeps opening chests until the rewards reach 15 Bubble Shards, 2 Star Dust and 2
			// Crystals, and fails after 10 chests.
			for (int i = 0; have["Bubble Shard"] < 15 || have["Star Dust"] < 2 || have["Crystal"] < 2; i++)
			{
				Assert.True(i < 10, "not enough items from 10 chests");
				if (i > 0) BuyAgain(p);
				foreach (var r in Reveal(p, 3, ref pops)) have[r.Key] += r.Value;
			}
			p.Do("click RewardListPopWin/m_btn_close");
			p.Do("click ChestUIWin/m_btn_back");
			p.Do("click MainUIWin/m_btn_evolve");
			p.WaitFor("EvolveListUIWin", "Bubble Shard " + have["Bubble Shard"] + "/5");
			p.Do("click EvolveListUIWin/m_btn_evolve");
			p.WaitFor("EvolveListUIWin", "Bubble 2/3");
			p.Do("click EvolveListUIWin/m_grid_list/2");
			p.Do("click RoleGetWayPop/m_btn_close");
			p.Do("click EvolveListUIWin/m_btn_hecheng");
			// Crafting raises the Crystal count shown to one more than the chests gave.
			p.WaitFor("EvolveListUIWin", "Crystal " + (have["Crystal"] + 1) + "/2");
			p.Do("click EvolveListUIWin/m_btn_compose");
			p.WaitFor("EvolveListUIWin", "/8");
			Assert.Contains("Bubble 2/3", p.Do("show EvolveListUIWin"));
		}
	}
}

/*
 * Logs a new player in through a separate player process for each test. The tests drive the main
 * window, the top bar, the store, the invite tab and the payment paths. They read no World state,
 * so every check rests on shown labels, tips and the list of open windows.
 */
using Xunit;

namespace Game.Tests
{
	/// <summary>The main window, store and payment jobs, run through the booted program.</summary>
	public class StoreJobTests
	{
		[Fact]
		public void MainWindowShowsTheRoleAndEachButtonOpensItsWindow()
		{
			using var p = new PlayerProcess();
			p.LogIn("Mainer");
			string main = p.Do("show MainUIWin");
			Assert.Contains("m_txt_nick  label \"Mainer\"", main);
			Assert.Contains("texture head_1", main);
			// The team button only shows a tip, and the settings window closes with m_btn_close
			// rather than a back button, so both are checked apart from the table.
			p.Do("click MainUIWin/m_btn_team");
			p.WaitFor("ShowInfoTip", "Not open yet.");
			p.Do("click MainUIWin/m_btn_set");
			Assert.Contains("UI/Main/SettingWin", p.Do("wins"));
			p.Do("click SettingWin/m_btn_close");
			// Each pair is a main-window button and the window path it must open. The text after
			// the last slash names the window's back button; for example, UI/Store/StoreUIWin
			// gives StoreUIWin/m_btn_back.
			string[][] wins =
			{
				new[] { "m_btn_sc", "UI/Store/StoreUIWin" }, new[] { "m_btn_mail", "UI/Mail/MailWin" },
				new[] { "m_btn_qz", "UI/Friend/FriendUIWin" }, new[] { "m_btn_phb", "UI/Social/RankSeasonWin" },
				new[] { "m_btn_activity", "UI/Activity/ChestUIWin" }, new[] { "m_btn_evolve", "UI/Evolve/EvolveListUIWin" },
				new[] { "m_btn_info", "UI/Info/InfoUIWin" },
			};
			foreach (string[] w in wins)
			{
				p.Do("click MainUIWin/" + w[0]);
				p.Do("wait 0.3");
				Assert.Contains(w[1], p.Do("wins"));
				p.Do("click " + w[1].Substring(w[1].LastIndexOf('/') + 1) + "/m_btn_back");
				// Waiting for m_btn_sc confirms the main window is back before the next button is
				// clicked.
				p.WaitFor("MainUIWin", "m_btn_sc");
			}
		}

		[Fact]
		public void TopBarShowsTheRoleAndOpensCardAndPay()
		{
			using var p = new PlayerProcess();
			p.LogIn("Barer");
			// A new role shows Lv.1, 1000 coins and 50 rmb.
			string bar = p.WaitFor("NavigationWin", "m_txt_coin  label \"1000\"");
			Assert.Contains("m_txt_lv  label \"Lv.1\"", bar);
			Assert.Contains("m_txt_rmb  label \"50\"", bar);
			p.Do("click NavigationWin/m_btn_add_rmb");
			p.WaitFor("PayPopWin", "60 Gems");
			p.Do("click PayPopWin/m_btn_close");
			p.Do("click NavigationWin/m_btn_info");
			p.WaitFor("SocialUIWin", "Barer");
		}

		[Fact]
		public void EquipBuysWithCoinsAndShortGemsOfferThePayWindow()
		{
			using var p = new PlayerProcess();
			p.LogIn("Buyer");
			p.Do("click MainUIWin/m_btn_sc");
			// Dash starts with 5 uses. Buying it for 200 coins leaves 800 of the starting 1000 and
			// raises it to 10 uses, so one purchase adds 5.
			Assert.Contains("5 uses left", p.WaitFor("m_list_grid_equip/0", "Dash"));
			p.Do("click m_list_grid_equip/0/m_btn_buy");
			Assert.Contains("200 coins", p.Do("show Alert"));
			p.Do("click Alert/m_btn_ok");
			p.WaitFor("ShowInfoTip", "Bought.");
			p.WaitFor("NavigationWin/m_txt_coin", "800");
			p.WaitFor("m_list_grid_equip/0", "10 uses left");
			// Equip row 1 costs 20 gems. The loop buys it twice, taking the balance from 50 to 30
			// and then to 10. A third try with 10 left is refused and opens PayPopWin, and the
			// balance stays at 10.
			for (int rmb = 30; rmb >= 10; rmb -= 20)
			{
				p.Do("click m_list_grid_equip/1/m_btn_buy");
				p.Do("click Alert/m_btn_ok");
				p.WaitFor("NavigationWin/m_txt_rmb", "\"" + rmb + "\"");
			}
			p.Do("click m_list_grid_equip/1/m_btn_buy");
			Assert.Contains("Not enough gems", p.Do("show Alert"));
			p.Do("click Alert/m_btn_ok");
			p.WaitFor("PayPopWin", "60 Gems");
			Assert.Contains("\"10\"", p.Do("show NavigationWin/m_txt_rmb"));
		}

		[Fact]
		public void InviteTabShowsTheLinkCopiesAndShares()
		{
			using var p = new PlayerProcess();
			p.LogIn("Inviter");
			p.Do("click MainUIWin/m_btn_yaoqing");
			// The invite tab shows a link containing /invite?code= and an earned total of 0. The
			// copy click's output must contain copyTextToClipboard.
			string tab = p.WaitFor("m_go_rmb", "/invite?code=");
			Assert.Contains("m_txt_all_get  label \"0\"", tab);
			Assert.Contains("copyTextToClipboard", p.Do("click m_go_rmb/m_btn_copy"));
			p.WaitFor("ShowInfoTip", "Copied.");
			p.Do("wait 1.2");
			p.Do("click m_go_rmb/m_btn_share");
			p.WaitFor("ShowInfoTip", "Sharing is not available yet.");
		}

		[Fact]
		public void WebPayOpensForAProductAndNothingIsCredited()
		{
			using var p = new PlayerProcess();
			p.LogIn("Payer");
			p.Do("click MainUIWin/m_btn_sc");
			p.Do("click StoreUIWin/m_btn_pay");
			// Buying the ¥30 product through m_btn_ali opens a web view in PayPop. Closing it
			// without paying shows no success text and leaves the gems at 50.
			p.WaitFor("m_grid_list/1", "¥30");
			p.Do("click m_grid_list/1/m_btn_buy");
			p.Do("click ChoosePayWay/m_btn_ali");
			p.WaitFor("PayPop", "web_layer/WebViewObject");
			p.Do("wait 2");
			p.Do("click PayPop/m_btn_close");
			p.Do("wait 0.5");
			Assert.DoesNotContain("Payment succeeded.", p.Do("show"));
			Assert.Contains("\"50\"", p.Do("show NavigationWin/m_txt_rmb"));
		}

		[Fact]
		public void StoreReceiptIsVerifiedAndRefused()
		{
			using var p = new PlayerProcess();
			p.LogIn("Receipter");
			// Sends GMain a ProvideContent message carrying a receipt and a product id. The
			// receipt is refused, and the gems stay at 50.
			p.Do("send GMain ProvideContent receipt-data,gems_60");
			p.WaitFor("ShowInfoTip", "Receipt illegal");
			Assert.Contains("\"50\"", p.Do("show NavigationWin/m_txt_rmb"));
		}
	}
}

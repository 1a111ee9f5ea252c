// Stand-in for the game server's store part: invite info, equip and character purchases, the gem products and receipt checks (always unpaid).
using System.Collections.Generic;

namespace ServerStandIn
{
	public partial class World
	{
		CSVReader equipStore;
		static readonly StProduction[] products =
		{
			new StProduction("gems_60", "gems_60", "gems_60", "60 Gems", "A handful of gems.", "6", 1),
			new StProduction("gems_300", "gems_300", "gems_300", "300 Gems", "A bag of gems.", "30", 2),
			new StProduction("gems_680", "gems_680", "gems_680", "680 Gems", "A chest of gems.", "68", 3),
		};

		partial void SeedStore()
		{
			equipStore = Csv("equip_store");
		}

		/// <summary>Takes a price in coins (costType 1) or gems (0); the error code when the balance is short.</summary>
		static int Pay(StRole r, int costType, int price)
		{
			if (costType == 1 && r.coin < price) return ErrorCode.COIN_NOT_REQUIRED;
			if (costType == 0 && r.rmb < price) return ErrorCode.RMB_NOT_REQUIRED;
			if (costType == 1) r.coin -= price;
			else r.rmb -= price;
			return 0;
		}

		// Nobody can follow an invite link to the stand-in, so the counts stay 0.
		void On(Session s, C2GSGetShareAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			string host = "http://127.0.0.1:" + (server == null ? 0 : server.HttpPort);
			Reply(s, req, 0, new GS2CGetShareBack { myUri = host + "/invite?code=" + s.account.role.roleid });
		}

		void On(Session s, C2GSBuyEquipAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			int row = Row(equipStore, "itemId", req.equipId), type = row < 0 ? -1 : Cell(equipStore, row, "type");
			StItem e = a.role.equips.Find(x => x.id == req.equipId);
			int err = type == -1 ? ErrorCode.EQUIP_NOT_SALE : e != null && e.num == -1 && e.day == -1 ? ErrorCode.HAS_EQUIP
				: Pay(a.role, type, Cell(equipStore, row, type == 1 ? "costCoin" : "costRMB"));
			if (err == 0) AddReward(a, 6, req.equipId, Cell(equipStore, row, "num"));
			Reply(s, req, err, err == 0 ? new GS2CBuyEquipBack { equipId = req.equipId } : null);
			if (err == 0) PushRoleInfo(a);
		}

		void On(Session s, C2GSBuyPicAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			int row = Row(balls, "id", req.picId), type = row < 0 ? -1 : Cell(balls, row, "costType");
			StItem h = a.role.headPicId.Find(x => x.id == req.picId);
			int err = row < 0 ? ErrorCode.PIC_NOT_FIND : type == -1 ? ErrorCode.PIC_NOT_SALE : h != null && h.day == -1 ? ErrorCode.HAS_PIC
				: Pay(a.role, type, Cell(balls, row, "cost"));
			if (err == 0 && h != null) h.day = -1;
			if (err == 0) AddReward(a, 0, req.picId, 1);
			Reply(s, req, err, err == 0 ? new GS2CBuyPicBack { picId = req.picId } : null);
			if (err == 0) PushRoleInfo(a);
		}

		void On(Session s, C2GSProdutionListAsk req)
		{
			Reply(s, req, 0, new GS2CProdutionListBack { productions = new List<StProduction>(products) });
		}

		// No store can confirm a payment here: every receipt is refused and nothing is credited.
		void On(Session s, C2GSIAPVerifyOrderAsk req)
		{
			Reply(s, req, 0, new GS2CIAPVerifyOrderBack { product = new StRecipt("error", req.transactionId, 0) });
		}
	}
}

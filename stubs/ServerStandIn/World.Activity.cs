// Stand-in for the game server's activity and evolve part: seven-day sign-in, chests (magic boxes), coin buying, evolve, compose and craft.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServerStandIn
{
	public partial class Account
	{
		/// <summary>Sign-in: days claimed in the current cycle of seven, the day of the last claim, first cycle.</summary>
		public int signed;
		public DateTime signAt, chestDay;
		public bool signFirst = true;
	}

	public partial class World
	{
		public const int CoinsPerGem = 100;
		CSVReader chestCsv, itemCsv, sevenCsv;

		CSVReader Table(ref CSVReader t, string name)
		{
			return t ?? (t = Csv(name));
		}

		/// <summary>The "type:id:num|..." rewards of a table cell, given to the role.</summary>
		void GiveAll(Account a, string cell)
		{
			foreach (string r in cell.Split('|', StringSplitOptions.RemoveEmptyEntries))
			{
				int[] p = Array.ConvertAll(r.Split(':'), int.Parse);
				AddReward(a, p[0], p[1], p[2]);
			}
		}

		/// <summary>Takes the "id:num|..." items of a cell when the role has them all; else UPGRADE_NOT_ENOUGH.</summary>
		static int TakeItems(Account a, string cell)
		{
			var need = cell.Split('|', StringSplitOptions.RemoveEmptyEntries).Select(x => Array.ConvertAll(x.Split(':'), int.Parse)).ToList();
			if (need.Count == 0 || need.Exists(p => a.items.GetValueOrDefault(p[0]) < p[1])) return ErrorCode.UPGRADE_NOT_ENOUGH;
			foreach (int[] p in need)
			{
				if ((a.items[p[0]] -= p[1]) == 0) a.items.Remove(p[0]);
			}
			return 0;
		}

		// ---- seven-day sign-in: one day claimable a day; after the seventh a new cycle starts without first rewards ----

		void NewSignCycle(Account a)
		{
			if (a.signed < 7 || a.signAt == DateTime.Today) return;
			a.signed = 0;
			a.signFirst = false;
		}

		void On(Session s, C2GSGetSignAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			NewSignCycle(a);
			int reached = a.signAt == DateTime.Today ? a.signed : a.signed + 1;
			Reply(s, req, 0, new GS2CGetSignBack { signList = Enumerable.Range(0, 7).Select(i => i < a.signed ? 1 : i < reached ? 0 : -1).ToList(), isFirst = a.signFirst ? 1 : 0 });
		}

		void On(Session s, C2GSGetSignRewardAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			NewSignCycle(a);
			if (a.signAt == DateTime.Today)
			{
				Reply(s, req, ErrorCode.NO_BALL_SIGN, null);
				return;
			}
			a.signed++;
			a.signAt = DateTime.Today;
			CSVReader t = Table(ref sevenCsv, "seven");
			int row = Row(t, "day", a.signed);
			GiveAll(a, t.GetTableValue(row, "reward"));
			if (a.signFirst) GiveAll(a, t.GetTableValue(row, "firstReward"));
			Reply(s, req, 0, null);
			PushRoleInfo(a);
		}

		// ---- chests: one coin chest free a day; without a copy a chest is bought (coin chest: coins, rmb chest: gems) ----

		void DailyChest(Account a)
		{
			if (a.chestDay == DateTime.Today) return;
			a.chestDay = DateTime.Today;
			CSVReader t = Table(ref chestCsv, "chest");
			for (int i = 1; i <= t.GetNum(); i++)
				if (Cell(t, i, "type") == 0) AddReward(a, 4, Cell(t, i, "id"), 1);
		}

		void On(Session s, C2GSGetMagicBoxAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			DailyChest(a);
			CSVReader t = chestCsv;
			Reply(s, req, 0, new GS2CGetMagicBoxBack { magicBoxList = Enumerable.Range(1, t.GetNum())
				.Select(i => new StMagicBoxInfo(Cell(t, i, "type"), Cell(t, i, "id"), a.chests.GetValueOrDefault(Cell(t, i, "id")))).ToList() });
		}

		/// <summary>Opens an owned copy, or buys and opens one; its rewards are drawn from the item table (3, or 5 for an rmb chest).</summary>
		void On(Session s, C2GSBuyMagicBoxAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			DailyChest(a);
			int row = Row(chestCsv, "id", req.id), type = row < 0 ? 0 : Cell(chestCsv, row, "type"), have = a.chests.GetValueOrDefault(req.id);
			int err = row < 0 ? ErrorCode.NO_BALL_MAGIC_BOX : have > 0 ? 0 : Pay(a.role, 1 - type, Cell(chestCsv, row, "price"));
			if (err != 0)
			{
				Reply(s, req, err, null);
				return;
			}
			if (have > 0) a.chests[req.id] = have - 1;
			if (a.chests.Values.All(n => n == 0)) SetStateBit(a, 15, false);
			CSVReader items = Table(ref itemCsv, "item");
			var drawn = new List<StMagicBoxInfo>();
			for (int i = 0; i < 3 + 2 * type; i++)
			{
				int r = Random.Shared.Next(1, items.GetNum() + 1);
				drawn.Add(new StMagicBoxInfo(1, Cell(items, r, "id"), 4 - Cell(items, r, "quality")));
				AddReward(a, 1, Cell(items, r, "id"), 4 - Cell(items, r, "quality"));
			}
			Reply(s, req, 0, new GS2CBuyMagicBoxBack { item = drawn });
			PushRoleInfo(a);
		}

		// ---- coins for gems: the request names the gems spent ----

		void On(Session s, C2GSBuyCoinAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			int err = req.id <= 0 ? ErrorCode.SYSTEM_ERROR : Pay(a.role, 0, req.id);
			if (err == 0) a.role.coin += (long)req.id * CoinsPerGem;
			Reply(s, req, err, null);
			if (err == 0) PushRoleInfo(a);
		}

		// ---- evolve (owned form to the next, for the next form's items), compose (a character not owned, for its items), craft ----

		void On(Session s, C2GSEvoLutionAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			StItem h = a.role.headPicId.Find(x => x.id == req.id);
			int next = h == null ? 0 : Cell(balls, Row(balls, "id", req.id), "nextId");
			int err = h == null ? ErrorCode.PIC_NOT_FIND : next == 0 ? ErrorCode.MAXLEVEL_PIC : TakeItems(a, balls.GetTableValue(Row(balls, "id", next), "require"));
			if (err == 0)
			{
				h.id = next;
				if (a.role.picId == req.id) a.role.picId = next;
				if (a.role.diyPicId == req.id) a.role.diyPicId = next;
				SetStateBit(a, 1, true);
			}
			Reply(s, req, err, null);
		}

		void On(Session s, C2GSComposeSkin req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			int row = Row(balls, "id", req.id);
			int err = row < 0 || Cell(balls, row, "baseIdMinId") != req.id ? ErrorCode.PIC_NOT_FIND
				: a.role.headPicId.Exists(x => Cell(balls, Row(balls, "id", x.id), "baseId") == Cell(balls, row, "baseId")) ? ErrorCode.HAS_PIC
				: TakeItems(a, balls.GetTableValue(row, "require"));
			if (err == 0) AddReward(a, 0, req.id, 1);
			Reply(s, req, err, null);
		}

		void On(Session s, C2GSGetHechengItemAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			CSVReader t = Table(ref itemCsv, "item");
			int row = Row(t, "id", req.id);
			int err = row < 0 ? ErrorCode.UPGRADE_NOT_ENOUGH : TakeItems(a, t.GetTableValue(row, "hecheng"));
			if (err == 0) AddReward(a, 1, req.id, 1);
			Reply(s, req, err, null);
		}
	}
}

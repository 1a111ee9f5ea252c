// Stand-in for the game server's account and role part: logins, roles, binding, profile changes, achievements, photos, seasons.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ServerStandIn
{
	public partial class Account
	{
		public string country = "", city = "";
		public readonly Dictionary<int, int> items = new Dictionary<int, int>(), chests = new Dictionary<int, int>();
		public readonly List<StPhotoWall> photos = new List<StPhotoWall>();
		public readonly HashSet<string> uploads = new HashSet<string>();
		public readonly HashSet<long> likers = new HashSet<long>();
		public readonly HashSet<int> achievementsGot = new HashSet<int>();
		/// <summary>Recent rounds, newest first: roomType, rank, weight, kills.</summary>
		public readonly List<int[]> results = new List<int[]>();
		public DateTime powerAt = DateTime.UtcNow, shareDay;
	}

	public partial class World
	{
		public const int MaxPower = 10, PowerSeconds = 300, PowerCost = 20, ShareCoin = 100, StartCoin = 1000, StartRmb = 50, MaxPhotos = 4, AppId = 10001;
		public const string Bucket = "standin";
		/// <summary>Roles other areas use as friends, rivals and rank entries (no session, no login).</summary>
		public readonly List<Account> seeded = new List<Account>();
		public readonly Dictionary<string, string> codes = new Dictionary<string, string>();
		readonly Dictionary<string, DateTime> codeTimes = new Dictionary<string, DateTime>();
		static readonly Regex phone = new Regex(@"^1\d{10}$");
		static readonly string[] syl = { "ba", "ko", "mi", "ru", "ze", "lo", "ta", "ni", "po", "su" };
		CSVReader balls, equips, achievements, exps, seasons;
		int nickSeq, fileSeq;

		partial void SeedInfo()
		{
			balls = Csv("ball");
			equips = Csv("equip");
			achievements = Csv("achievement");
			exps = Csv("role_exp");
			seasons = Csv("season");
			nickSeq = Random.Shared.Next(100);
			string[] names = { "Momo", "Kiri", "Tobo", "Lani", "Zeno" };
			for (int i = 0; i < names.Length; i++)
			{
				Account a = NewAccount("", "", "", names[i], false);
				var rand = new Random(i + 1);
				int ball = Cell(balls, 1 + i % balls.GetNum(), "id");
				AddReward(a, 0, ball, 1);
				a.role.picId = a.role.diyPicId = ball;
				a.role.sex = i % 2;
				a.country = "CN";
				a.city = "Home";
				for (int k = 0; k < 3 + 2 * i; k++)
				{
					int rank = rand.Next(1, 11);
					AddBattleResult(a, rand.Next(3), rank, rand.Next(50, 500), rand.Next(12));
					AddExp(a, 80);
					AddJifen(a, (12 - rank) * (1 + i));
				}
				a.state = 0;
				seeded.Add(a);
			}
		}

		static CSVReader Csv(string name)
		{
			return new CSVReader(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Resources", "Csv", name + ".csv")));
		}

		static int Cell(CSVReader t, int row, string col)
		{
			return int.Parse(t.GetTableValue(row, col));
		}

		static int Row(CSVReader t, string col, int value)
		{
			for (int i = 1; i <= t.GetNum(); i++)
				if (Cell(t, i, col) == value) return i;
			return -1;
		}

		/// <summary>Sets or clears one bit of the state int sent after every reply (bit n is the n-th flag GameManager reads).</summary>
		public void SetStateBit(Account a, int bit, bool on)
		{
			a.state = on ? a.state | 1 << bit : a.state & ~(1 << bit);
		}

		/// <summary>Replies NOT_LOGIN and returns true when no account is logged in on the session.</summary>
		public bool NotLoggedIn(Session s, IRemoteSender req)
		{
			if (s.account != null) return false;
			Reply(s, req, ErrorCode.NOT_LOGIN, null);
			return true;
		}

		Account NewAccount(string devId, string accountId, string password, string nick, bool bound)
		{
			long id = NewRoleId();
			int ball = Cell(balls, 1, "id"), equip = Cell(equips, 1, "id");
			var a = new Account { devId = devId, accountId = accountId == "" ? "g" + id : accountId, password = password };
			a.role = new StRole(id, nick, ball, new List<StItem> { new StItem(ball, -1, -1) }, 1, 0, StartCoin, StartRmb, 0, 0, 0, 0, 0, 0,
				equip, new List<StItem> { new StItem(equip, -1, 5) }, bound ? 1 : 0, -1, -1, 0, 0, "", MaxPower, 0, ShareCoin, 0, ball, "", 0, Tier(0));
			accounts.Add(a);
			return a;
		}

		void LogIn(Session s, Account a)
		{
			if (s.account != null && s.account.session == s) s.account.session = null;
			s.account = a;
			if (a != null) a.session = s;
		}

		int NickError(string nick)
		{
			if (nick.Trim() == "") return ErrorCode.NICKNAME_NULL;
			if (nick.Length > 12) return ErrorCode.NICKNAME_LENGTH;
			return accounts.Exists(x => x.role.nickname == nick) ? ErrorCode.HAS_NICKNAME : 0;
		}

		/// <summary>Power regains one point a PowerSeconds up to MaxPower; the share reward comes back each day.</summary>
		void Refresh(Account a)
		{
			StRole r = a.role;
			int n = (int)((DateTime.UtcNow - a.powerAt).TotalSeconds / PowerSeconds);
			if (r.power >= MaxPower) a.powerAt = DateTime.UtcNow;
			else if (n > 0)
			{
				r.power = Math.Min(MaxPower, r.power + n);
				a.powerAt = a.powerAt.AddSeconds(n * PowerSeconds);
			}
			if (a.shareDay != DateTime.Today)
			{
				a.shareDay = DateTime.Today;
				r.shareCoinCount = ShareCoin;
			}
		}

		/// <summary>Spends one power point for a round; false when there is none.</summary>
		public bool UsePower(Account a)
		{
			Refresh(a);
			if (a.role.power <= 0) return false;
			a.role.power--;
			return true;
		}

		static StRoleInfo Info(StRole r)
		{
			return new StRoleInfo(r.roleid, r.nickname, r.picId, r.lv, r.exp, r.coin, r.rmb, r.battleNum, r.killMax, r.topRank, r.winCount, r.maxWeight, r.killNum,
				r.currentEquipId, r.state, r.teamId, r.teamState, r.groupState, r.ipState, r.teamName, r.power, r.inVHRoom, r.sex, r.diyPicId, r.cosDiyPicId, r.jifen, r.duanwei);
		}

		/// <summary>Pushes the role's current values (msg 29) after the server changed them.</summary>
		public void PushRoleInfo(Account a)
		{
			Refresh(a);
			Push(a, 29, new GS2CRefreshRoleInfoBack { roleInfo = Info(a.role) });
		}

		/// <summary>Gives a reward of a table's "type:id:num": 0 character, 1 item, 2 coin, 3 gems, 4 chest, 5 power, 6 equip.</summary>
		public void AddReward(Account a, int type, int id, int num)
		{
			StRole r = a.role;
			switch (type)
			{
			case 0:
				if (!r.headPicId.Exists(h => h.id == id)) r.headPicId.Add(new StItem(id, -1, -1));
				SetStateBit(a, 1, true);
				break;
			case 1:
				a.items[id] = a.items.GetValueOrDefault(id) + num;
				SetStateBit(a, 16, true);
				break;
			case 2:
				r.coin += num;
				break;
			case 3:
				r.rmb += num;
				break;
			case 4:
				a.chests[id] = a.chests.GetValueOrDefault(id) + num;
				SetStateBit(a, 15, true);
				break;
			case 5:
				r.power += num;
				break;
			case 6:
				StItem e = r.equips.Find(x => x.id == id);
				if (e == null) r.equips.Add(new StItem(id, -1, num));
				else if (e.num != -1) e.num += num;
				SetStateBit(a, 0, true);
				break;
			}
		}

		/// <summary>Books a finished round into the role's stats, battle info and game records.</summary>
		public void AddBattleResult(Account a, int roomType, int rank, int weight, int kills)
		{
			StRole r = a.role;
			r.battleNum++;
			if (rank == 1) r.winCount++;
			r.killNum += kills;
			r.killMax = Math.Max(r.killMax, kills);
			r.maxWeight = Math.Max(r.maxWeight, weight);
			if (r.topRank == 0 || rank < r.topRank) r.topRank = rank;
			a.results.Insert(0, new[] { roomType, rank, weight, kills });
			if (a.results.Count > 20) a.results.RemoveAt(20);
		}

		/// <summary>Adds exp; the level follows role_exp.csv.</summary>
		public void AddExp(Account a, long exp)
		{
			StRole r = a.role;
			r.exp += exp;
			int row;
			while ((row = Row(exps, "lv", r.lv + 1)) > 0 && r.exp >= long.Parse(exps.GetTableValue(row, "exp"))) r.lv++;
		}

		/// <summary>Adds season points; the tier (duanwei) follows season.csv.</summary>
		public void AddJifen(Account a, int points)
		{
			a.role.jifen = Math.Max(0, a.role.jifen + points);
			a.role.duanwei = Tier(a.role.jifen);
		}

		int Tier(int jifen)
		{
			int tier = Cell(seasons, 1, "id");
			for (int i = 1; i <= seasons.GetNum(); i++)
				if (Cell(seasons, i, "score") <= jifen) tier = Cell(seasons, i, "id");
			return tier;
		}

		int HeadIcon(int ball)
		{
			return ball == -1 ? -1 : Cell(balls, Row(balls, "id", ball), "picId");
		}

		/// <summary>The type of the room the role plays in (World.Battle), -1 none.</summary>
		int RoomType(Account a)
		{
			return RoomTypeOf(a.role.roleid);
		}

		int Online(Account a)
		{
			return a.session != null || RoomType(a) != -1 ? 1 : 0;
		}

		/// <summary>World.Social: whether viewer follows other, other's fan and follow counts, whether viewer blocked other.</summary>
		partial void FollowInfo(Account viewer, Account other, ref int followed, ref int fans, ref int follows, ref int blocked);

		// ---- start ----

		void On(Session s, C2GSLoginAsk req)
		{
			Account a;
			if (req.type == 0)
			{
				if (req.accountId == "")
				{
					Reply(s, req, ErrorCode.DEVID_NULL, null);
					return;
				}
				a = accounts.Find(x => x.devId == req.accountId);
			}
			else
			{
				a = accounts.Find(x => x.accountId == req.accountId);
				if (a == null || a.password == "" || a.password != req.password)
				{
					Reply(s, req, a == null ? ErrorCode.ACCOUNT_ERROR : ErrorCode.PWD_ERROR, null);
					return;
				}
			}
			LogIn(s, a);
			Reply(s, req, 0, new GS2CLoginBack { accountId = a == null ? "" : a.accountId, ip = s.ip });
			if (a != null && a.roundEnded)
			{
				a.roundEnded = false;
				PushRoleInfo(a);
			}
		}

		void On(Session s, C2GSGetNicknameAsk req)
		{
			string n;
			do
			{
				int c = nickSeq++;
				n = char.ToUpper(syl[c % 10][0]) + syl[c % 10].Substring(1) + syl[c / 10 % 10] + (c < 100 ? "" : (c / 100).ToString());
			}
			while (NickError(n) != 0);
			Reply(s, req, 0, new GS2CGetNicknameBack { nickname = n });
		}

		void On(Session s, C2GSCreateRoleAsk req)
		{
			int err = NickError(req.nickname);
			if (err == 0 && req.type == 0)
				err = req.deviceId == "" ? ErrorCode.DEVID_NULL : accounts.Exists(x => x.devId == req.deviceId) ? ErrorCode.HAS_ROLE : 0;
			else if (err == 0)
				err = accounts.Exists(x => x.accountId == req.accountId) ? ErrorCode.ACCOUNTID_HAVE : !CodeOk(req.accountId, req.code) ? ErrorCode.VALIDATION_ERROR : 0;
			if (err != 0)
			{
				Reply(s, req, err, null);
				return;
			}
			codes.Remove(req.accountId);
			Account a = req.type == 0 ? NewAccount(req.deviceId, "", "", req.nickname, false) : NewAccount("", req.accountId, req.password, req.nickname, true);
			a.country = s.country;
			a.city = s.city;
			LogIn(s, a);
			Reply(s, req, 0, new GS2CCreateRoleBack { accountId = a.accountId });
		}

		void On(Session s, C2GSRoleInfoAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Refresh(s.account);
			Reply(s, req, 0, new GS2CRoleInfoBack { role = s.account.role, appId = AppId, bucketName = Bucket });
		}

		void On(Session s, C2GSRefreshRoleInfoAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Refresh(s.account);
			Reply(s, req, 0, new GS2CRefreshRoleInfoBack { roleInfo = Info(s.account.role) });
		}

		void On(Session s, C2GSRefreshEquipsAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, 0, false);
			Reply(s, req, 0, new GS2CRefreshEquipsBack { equips = s.account.role.equips });
		}

		void On(Session s, C2GSRefreshCharacterAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, 1, false);
			Reply(s, req, 0, new GS2CRefreshCharacterBack { headIds = s.account.role.headPicId });
		}

		void On(Session s, C2GSSetAddrAsk req)
		{
			s.country = req.country;
			s.city = req.city;
			if (s.account != null)
			{
				s.account.country = req.country;
				s.account.city = req.city;
			}
			Reply(s, req, 0, null);
		}

		// ---- account: codes, binding, passwords ----

		int SendCode(string to)
		{
			DateTime last;
			if (!phone.IsMatch(to)) return ErrorCode.PHONE_ERROR;
			if (codeTimes.TryGetValue(to, out last) && (DateTime.UtcNow - last).TotalSeconds < 60) return ErrorCode.CODE_ERROR_MINUTE;
			codes[to] = Random.Shared.Next(100000, 1000000).ToString();
			codeTimes[to] = DateTime.UtcNow;
			Console.WriteLine("[server] SMS to " + to + ": your code is " + codes[to]);
			return 0;
		}

		bool CodeOk(string to, string code)
		{
			string c;
			return codes.TryGetValue(to, out c) && c == code;
		}

		void On(Session s, C2GSGetValidationAsk req)
		{
			Reply(s, req, accounts.Exists(x => x.accountId == req.accountId) ? SendCode(req.accountId) : ErrorCode.ACCOUNT_ERROR, null);
		}

		void On(Session s, C2GSRegisterValidationAsk req)
		{
			Reply(s, req, accounts.Exists(x => x.accountId == req.accountId) ? ErrorCode.ACCOUNTID_HAVE : SendCode(req.accountId), null);
		}

		void On(Session s, C2GSBindValidationAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Reply(s, req, accounts.Exists(x => x.accountId == req.accountId) ? ErrorCode.ACCOUNTID_HAVE : SendCode(req.accountId), null);
		}

		void On(Session s, C2GSSubmitValidationAsk req)
		{
			bool ok = CodeOk(req.accountId, req.code);
			Reply(s, req, ok ? 0 : ErrorCode.VALIDATION_ERROR, ok ? new GS2CSubmitValidationBack { code = req.code, username = req.accountId } : null);
		}

		void On(Session s, C2GSSubmitPasswordAsk req)
		{
			Account a = accounts.Find(x => x.accountId == req.accountId);
			if (a == null || !CodeOk(req.accountId, req.code))
			{
				Reply(s, req, ErrorCode.VALIDATION_ERROR, null);
				return;
			}
			codes.Remove(req.accountId);
			a.password = req.password;
			Reply(s, req, 0, null);
		}

		void On(Session s, C2GSBindRoleAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			int err = a.accountId != req.oldAccountId ? ErrorCode.ACCOUNT_ERROR : !CodeOk(req.accountId, req.code) ? ErrorCode.VALIDATION_ERROR
				: accounts.Exists(x => x.accountId == req.accountId) ? ErrorCode.ACCOUNTID_HAVE : 0;
			if (err != 0)
			{
				Reply(s, req, err, null);
				return;
			}
			codes.Remove(req.accountId);
			a.accountId = req.accountId;
			a.password = req.password;
			a.role.state = 1;
			Reply(s, req, 0, new GS2CBindRoleBack { accountId = a.accountId, password = a.password });
		}

		void On(Session s, C2GSChangePassword req)
		{
			if (NotLoggedIn(s, req)) return;
			bool ok = s.account.password != "" && s.account.password == req.oldPassword;
			if (ok) s.account.password = req.newPassword;
			Reply(s, req, ok ? 0 : ErrorCode.PWD_ERROR, null);
		}

		// ---- profile changes ----

		void On(Session s, C2GSChangeNickNameAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			int err = NickError(req.nickname);
			if (err == 0) s.account.role.nickname = req.nickname;
			Reply(s, req, err, null);
		}

		void On(Session s, C2GSChangeSexAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			s.account.role.sex = req.sex;
			Reply(s, req, 0, null);
		}

		void On(Session s, C2GSChangeIpStateAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			s.account.role.ipState = req.ipState;
			Reply(s, req, 0, null);
		}

		void On(Session s, C2GSChangePicAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			bool ok = s.account.role.headPicId.Exists(h => h.id == req.picId);
			if (ok) s.account.role.picId = req.picId;
			Reply(s, req, ok ? 0 : ErrorCode.PIC_NOT_FIND, ok ? new GS2CChangePicBack { picId = req.picId } : null);
		}

		void On(Session s, C2GSChangeDiyPicIdAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			bool ok = s.account.role.headPicId.Exists(h => h.id == req.diyPicId);
			if (ok) s.account.role.diyPicId = req.diyPicId;
			Reply(s, req, ok ? 0 : ErrorCode.PIC_NOT_FIND, null);
		}

		void On(Session s, C2GSChangeCosDiyPicIdAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			bool ok = req.cosDiyPicId == "" || s.account.photos.Exists(p => p.fileId == req.cosDiyPicId && p.state == 1);
			if (ok) s.account.role.cosDiyPicId = req.cosDiyPicId;
			Reply(s, req, ok ? 0 : ErrorCode.DIYPIC_ERROR, null);
		}

		void On(Session s, C2GSChangeEquipAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			StItem e = s.account.role.equips.Find(x => x.id == req.equipId);
			int err = req.equipId == -1 ? 0 : e == null ? ErrorCode.EQUIP_NOT_FIND : e.num == 0 ? ErrorCode.EQUOP_TIME_OVER : 0;
			if (err == 0) s.account.role.currentEquipId = req.equipId;
			Reply(s, req, err, err == 0 ? new GS2CChangeEquipBack { equipId = req.equipId } : null);
		}

		// ---- items, power, share ----

		void On(Session s, C2GSGetItemPackageAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, 16, false);
			Reply(s, req, 0, new GS2CGetItemPackageBack { itemList = s.account.items.Select(kv => new StItemInfo(kv.Key, kv.Value)).ToList() });
		}

		void On(Session s, C2GSSellItemAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			int have = s.account.items.GetValueOrDefault(req.itemId);
			bool ok = req.num > 0 && have >= req.num;
			if (ok && have == req.num) s.account.items.Remove(req.itemId);
			else if (ok) s.account.items[req.itemId] = have - req.num;
			Reply(s, req, ok ? 0 : ErrorCode.SELL_ERROR, null);
		}

		void On(Session s, C2GSGetPowerTimeAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			Refresh(a);
			int left = a.role.power >= MaxPower ? -1 : PowerSeconds - (int)(DateTime.UtcNow - a.powerAt).TotalSeconds;
			Reply(s, req, 0, new GS2CGetPowerTimeBack { time = left });
		}

		void On(Session s, C2GSBuyPowerAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			Refresh(a);
			int err = a.role.power >= MaxPower ? ErrorCode.POWER_VALUE_ERROR : a.role.rmb < PowerCost ? ErrorCode.RMB_NOT_REQUIRED : 0;
			if (err == 0)
			{
				a.role.rmb -= PowerCost;
				a.role.power = MaxPower;
			}
			Reply(s, req, err, null);
			if (err == 0) PushRoleInfo(a);
		}

		void On(Session s, C2GSGetShareCoinAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			Refresh(a);
			int got = a.role.shareCoinCount;
			if (got > 0)
			{
				a.role.coin += got;
				a.role.shareCoinCount = -1;
			}
			Reply(s, req, 0, new GS2CGetShareCoinBack { count = a.role.shareCoinCount });
			if (got > 0) PushRoleInfo(a);
		}

		// ---- achievements ----

		// achievement.csv: 1-2 count the balls eaten, 3 the rounds played.
		static int AchievementNum(StRole r, int id)
		{
			return id == 3 ? r.battleNum : r.killNum;
		}

		void On(Session s, C2GSGetAchievementAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			var list = new List<StAchievementInfo>();
			for (int i = 1; i <= achievements.GetNum(); i++)
			{
				int id = Cell(achievements, i, "id"), count = Cell(achievements, i, "count"), num = Math.Min(AchievementNum(s.account.role, id), count);
				list.Add(new StAchievementInfo(id, num, s.account.achievementsGot.Contains(id) ? 1 : num >= count ? 0 : -1));
			}
			Reply(s, req, 0, new GS2CGetAchievementBack { achievementInfo = list });
		}

		void On(Session s, C2GSGetAchievementRewardAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			int row = Row(achievements, "id", req.id);
			if (row < 0 || a.achievementsGot.Contains(req.id) || AchievementNum(a.role, req.id) < Cell(achievements, row, "count"))
			{
				Reply(s, req, ErrorCode.ACHIEVEMENT_UNFINISHED, null);
				return;
			}
			a.achievementsGot.Add(req.id);
			GiveAll(a, achievements.GetTableValue(row, "reward"));
			Reply(s, req, 0, null);
			PushRoleInfo(a);
		}

		// ---- records, profiles, likes ----

		void On(Session s, C2GSBattleInfoAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			string nick = s.account.role.nickname;
			Reply(s, req, 0, new GS2CBattleInfoBack { battleInfo = s.account.results.Select(x => new StBattleInfo(nick, x[0], x[1], x[2], x[3])).ToList() });
		}

		void On(Session s, C2GSGetGameRecordAsk req)
		{
			Account a = ByRole(req.roleId);
			if (a == null)
			{
				Reply(s, req, ErrorCode.NO_ROLE, null);
				return;
			}
			StRole r = a.role;
			Reply(s, req, 0, new GS2CGetGameRecord
			{
				gameRecord = a.results.Select(x => new StGameRecord(r.roleid, HeadIcon(r.diyPicId), r.nickname, x[1], x[2], x[3], r.cosDiyPicId)).ToList(),
				sex = r.sex
			});
		}

		void On(Session s, C2GSGetOtherRoleAsk req)
		{
			Account a = ByRole(req.roleId);
			if (a == null)
			{
				Reply(s, req, ErrorCode.NO_ROLE, null);
				return;
			}
			StRole r = a.role;
			int followed = 0, fans = 0, follows = 0, blocked = 0;
			if (s.account != null) FollowInfo(s.account, a, ref followed, ref fans, ref follows, ref blocked);
			bool hide = r.ipState != 0;
			Reply(s, req, 0, new GS2CGetOtherRoleBack
			{
				roleId = r.roleid, nickname = r.nickname, picId = r.picId, diyPicId = r.cosDiyPicId, lv = r.lv, battleSum = r.battleNum, championSum = r.winCount,
				devourMax = r.killMax, weightMax = r.maxWeight, devourSum = r.killNum, guanzhuState = followed, online = Online(a), roomType = RoomType(a),
				fanNum = fans, followNum = follows, teamId = r.teamId, teamName = r.teamName, sex = r.sex, city = hide ? "" : a.city, country = hide ? "" : a.country,
				dianzanCount = a.likers.Count, dianzanState = s.account != null && a.likers.Contains(s.account.role.roleid) ? 1 : 0, isBlackList = blocked,
				diyPics = a.photos
			});
		}

		void On(Session s, C2GSDianzanAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = ByRole(req.roleId);
			if (a == null)
			{
				Reply(s, req, ErrorCode.NO_ROLE, null);
				return;
			}
			if (req.state == 1) a.likers.Add(s.account.role.roleid);
			else a.likers.Remove(s.account.role.roleid);
			Reply(s, req, 0, new GS2CDianzanBack { state = req.state == 1 ? 1 : 0, count = a.likers.Count });
		}

		// ---- photo wall ----

		void On(Session s, C2GSGetTSTCode req)
		{
			if (NotLoggedIn(s, req)) return;
			if (s.account.photos.Count >= MaxPhotos)
			{
				Reply(s, req, ErrorCode.PHOTOWALL_MAX_COUNT, null);
				return;
			}
			string fileId = "p" + s.account.role.roleid + "_" + ++fileSeq;
			s.account.uploads.Add(fileId);
			Reply(s, req, 0, new GS2CGetTSTCode { appId = AppId, sign = ((uint)(fileId + Bucket + Random.Shared.Next()).GetHashCode()).ToString("x8"), diyPicId = fileId });
		}

		void On(Session s, C2GSUploadSuccess req)
		{
			if (NotLoggedIn(s, req)) return;
			int err = !s.account.uploads.Remove(req.fileId) ? ErrorCode.FILEID_NOT_FIND : s.account.photos.Count >= MaxPhotos ? ErrorCode.PHOTOWALL_MAX_COUNT : 0;
			if (err == 0) s.account.photos.Add(new StPhotoWall(req.fileId, 1));
			Reply(s, req, err, null);
		}

		void On(Session s, C2GSDeleteDiyPicIdAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			bool ok = s.account.photos.RemoveAll(p => p.fileId == req.diyPicId) > 0;
			if (ok && s.account.role.cosDiyPicId == req.diyPicId) s.account.role.cosDiyPicId = "";
			Reply(s, req, ok ? 0 : ErrorCode.FILEID_NOT_FIND, null);
		}

		void On(Session s, C2GSGetReplacePhotoWallAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Reply(s, req, 0, new GS2CGetReplacePhotoWallBack { cosPicList = s.account.photos.Where(p => p.state == 1).Select(p => p.fileId).ToList() });
		}

		// ---- season ----

		List<Account> Ranked()
		{
			return accounts.Where(x => x.role.jifen > 0).OrderByDescending(x => x.role.jifen).ToList();
		}

		static int RankOf(List<Account> ranked, Account a)
		{
			return a.role.jifen > 0 ? ranked.IndexOf(a) + 1 : -1;
		}

		StSeasonRank SeasonRank(Account a, int rank)
		{
			StRole r = a.role;
			return new StSeasonRank(r.roleid, rank, r.nickname, r.battleNum, RoomType(a), Online(a), HeadIcon(r.diyPicId), r.cosDiyPicId, r.jifen, r.duanwei, r.sex);
		}

		void On(Session s, C2GSGetSeasonInfoAsk req)
		{
			Account a = ByRole(req.roleId);
			if (a == null)
			{
				Reply(s, req, ErrorCode.NO_ROLE, null);
				return;
			}
			Reply(s, req, 0, new GS2CGetSeasonInfoBack { seasonInfo = new List<StSeasonInfo> { new StSeasonInfo(1, a.role.duanwei, a.role.jifen, RankOf(Ranked(), a)) } });
		}

		void On(Session s, C2GSGetSeasonRankAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			List<Account> ranked = Ranked();
			Reply(s, req, 0, new GS2CGetSeasonRankBack
			{
				mySeasonInfo = SeasonRank(s.account, RankOf(ranked, s.account)),
				seasonInfo = ranked.Take(50).Select((x, i) => SeasonRank(x, i + 1)).ToList()
			});
		}
	}
}

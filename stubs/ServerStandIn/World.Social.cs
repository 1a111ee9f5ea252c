// Stand-in for the game server's social part: follows, fans, enemies, block list, search, rank lists, messages, mails, chat and horn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServerStandIn
{
	public partial class Account
	{
		/// <summary>Roles this one follows and blocks (in order), times each role ate this one, inbox, mailbox.</summary>
		public readonly List<long> follows = new List<long>(), blocked = new List<long>();
		public readonly Dictionary<long, int> eatenBy = new Dictionary<long, int>();
		public readonly List<StMessageInfo> messages = new List<StMessageInfo>();
		public readonly List<StMailInfo> mails = new List<StMailInfo>();
		/// <summary>Chat lines delivered so far; free world lines and horns left.</summary>
		public int chatSeen, freeWorld = World.FreeWorld, freeHorn = World.FreeHorn;
		public bool socialSeeded;
	}

	public partial class World
	{
		public const int FreeWorld = 10, FreeHorn = 1, HornCost = 10, MailMax = 50, RankMax = 50;
		class ChatLine { public int tunnel; public long from, to; public string content, time; }
		readonly List<ChatLine> chat = new List<ChatLine>();
		readonly HashSet<long> mailsOpened = new HashSet<long>();
		readonly Dictionary<long, long> mailTime = new Dictionary<long, long>();
		long nextMsgId = 1;

		partial void SeedSocial()
		{
			for (int i = 0; i < seeded.Count; i++) seeded[i].follows.Add(seeded[(i + 1) % seeded.Count].role.roleid);
			AddLine(1, seeded[0], 0, "Hello everyone!");
			AddLine(1, seeded[1], 0, "Who wants a round?");
		}

		/// <summary>A player's first social request gives two fans, two rivals, a team invite and two mails.</summary>
		Account Social(Account a)
		{
			if (a.socialSeeded) return a;
			a.socialSeeded = true;
			seeded[0].follows.Add(a.role.roleid);
			seeded[1].follows.Add(a.role.roleid);
			AddEnemy(a, seeded[2]);
			AddEnemy(a, seeded[2]);
			AddEnemy(a, seeded[4]);
			AddMessage(a, seeded[3].role.roleid, seeded[3].role.nickname + " invites you to join the team.");
			AddMail(a, "Season", "Win rounds to gain season points.");
			AddMail(a, "Welcome", "A gift for your first rounds.", new StMagicBoxInfo(2, 0, 100), new StMagicBoxInfo(1, 201, 2));
			return a;
		}

		/// <summary>World.Battle: books that eater ate victim once (the enemy list).</summary>
		public void AddEnemy(Account victim, Account eater)
		{
			victim.eatenBy[eater.role.roleid] = victim.eatenBy.GetValueOrDefault(eater.role.roleid) + 1;
			SetStateBit(victim, 4, true);
		}

		/// <summary>World.Team: puts a message (type 0, unanswered) in the inbox; Message finds it by id.</summary>
		public StMessageInfo AddMessage(Account to, long fromRoleId, string content)
		{
			var m = new StMessageInfo(nextMsgId++, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(), content, 0, fromRoleId, 0);
			to.messages.Insert(0, m);
			SetStateBit(to, 8, true);
			return m;
		}

		public StMessageInfo Message(Account a, long id)
		{
			return a.messages.Find(m => m.messageId == id);
		}

		public void AddMail(Account to, string title, string content, params StMagicBoxInfo[] items)
		{
			long id = nextMsgId++;
			to.mails.Insert(0, new StMailInfo(id, title, content, 0, items.ToList()));
			mailTime[id] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			SetStateBit(to, 14, true);
		}

		partial void FollowInfo(Account viewer, Account other, ref int followed, ref int fans, ref int follows, ref int blocked)
		{
			long id = other.role.roleid;
			followed = viewer.follows.Contains(id) ? 1 : 0;
			fans = accounts.Count(x => x.follows.Contains(id));
			follows = other.follows.Count;
			blocked = viewer.blocked.Contains(id) ? 1 : 0;
		}

		int Activity(Account a)
		{
			return RoomTypeOf(a.role.roleid) == -1 ? 0 : 1;
		}

		StFriend Friend(Account a)
		{
			return new StFriend(a.role.roleid, a.role.nickname, RoomTypeOf(a.role.roleid), Activity(a), a.role.lv, a.role.picId);
		}

		/// <summary>Fills one of the friend replies: the rows, their sexes and custom heads.</summary>
		T Friends<T>(List<Account> list, Func<T, List<StFriend>> rows, Func<T, List<int>> sex, Func<T, List<string>> cos) where T : new()
		{
			var back = new T();
			rows(back).AddRange(list.Select(Friend));
			sex(back).AddRange(list.Select(x => x.role.sex));
			cos(back).AddRange(list.Select(x => x.role.cosDiyPicId));
			return back;
		}

		List<Account> Roles(IEnumerable<long> ids)
		{
			return ids.Select(ByRole).Where(x => x != null).ToList();
		}

		List<Account> Fans(Account a)
		{
			return accounts.Where(x => x.follows.Contains(a.role.roleid)).ToList();
		}

		void On(Session s, C2GSGetFriendAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, 2, false);
			Reply(s, req, 0, Friends<GS2CGetFriendBack>(Roles(Social(s.account).follows), b => b.friends, b => b.sex, b => b.cosDiyPicList));
		}

		void On(Session s, C2GSGetFansAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, 3, false);
			Reply(s, req, 0, Friends<GS2CGetFansBack>(Fans(Social(s.account)), b => b.fans, b => b.sex, b => b.cosDiyPicList));
		}

		void On(Session s, C2GSGetDoubleFriendAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, 5, false);
			List<Account> both = Fans(Social(s.account)).Where(x => s.account.follows.Contains(x.role.roleid)).ToList();
			Reply(s, req, 0, Friends<GS2CGetDoubleFriendABack>(both, b => b.doubleFriends, b => b.sex, b => b.cosDiyPicList));
		}

		void On(Session s, C2GSGetChourenAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, 4, false);
			List<Account> list = Roles(Social(s.account).eatenBy.OrderByDescending(kv => kv.Value).Select(kv => kv.Key));
			var back = new GS2CGetChourenBack();
			foreach (Account x in list)
			{
				StRole r = x.role;
				back.Chouren.Add(new StChouren(r.roleid, r.nickname, RoomTypeOf(x.role.roleid), Activity(x), r.lv, s.account.eatenBy[r.roleid], r.picId));
				back.sex.Add(r.sex);
				back.cosDiyPicList.Add(r.cosDiyPicId);
			}
			Reply(s, req, 0, back);
		}

		void On(Session s, C2GSSelectRoleAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			string name = req.name.Trim();
			List<Account> found = accounts.Where(x => x != s.account && name != "" && x.role.nickname.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
			Reply(s, req, 0, Friends<GS2CSelectRoleBack>(found, b => b.roleList, b => b.sex, b => b.cosDiyPicList));
		}

		void On(Session s, C2GSGuanzhuAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = Social(s.account), other = ByRole(req.roleId);
			if (other == null || other == a)
			{
				Reply(s, req, ErrorCode.NO_ROLE, null);
				return;
			}
			a.follows.Remove(req.roleId);
			if (req.state == 1)
			{
				a.follows.Add(req.roleId);
				SetStateBit(other, 3, true);
				if (other.follows.Contains(a.role.roleid)) SetStateBit(other, 5, true);
			}
			Reply(s, req, 0, null);
		}

		List<StPingbi> Blocked(Account a)
		{
			return Roles(a.blocked).Select(x => new StPingbi(x.role.roleid, x.role.nickname, HeadIcon(x.role.picId), x.role.lv, x.role.sex, x.role.cosDiyPicId)).ToList();
		}

		void On(Session s, C2GSGetPingbiListAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Reply(s, req, 0, new GS2CGetPingbiListBack { pingbis = Blocked(s.account) });
		}

		void On(Session s, C2GSPingbiListOptionAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			if (ByRole(req.roleId) == null || req.roleId == a.role.roleid)
			{
				Reply(s, req, ErrorCode.NO_ROLE, null);
				return;
			}
			a.blocked.Remove(req.roleId);
			if (req.opt != 0) a.blocked.Add(req.roleId);
			Reply(s, req, 0, new GS2CPingbiListOptionBack { pingbis = Blocked(a) });
		}

		// ---- rank lists ----

		static readonly Func<Account, long>[] rankValue = { a => a.role.lv * 1000000L + a.role.exp, a => a.role.winCount, a => a.role.maxWeight, a => a.achievementsGot.Count, a => a.role.killNum };

		static int RankCount(Account a, int type)
		{
			return type == 0 ? a.role.lv : (int)rankValue[type](a);
		}

		void On(Session s, C2GSGetRankAsk req)
		{
			if (req.rankType < 0 || req.rankType >= rankValue.Length)
			{
				Reply(s, req, ErrorCode.SYSTEM_ERROR, null);
				return;
			}
			var back = new GS2CGetRankBack();
			int rank = 0;
			foreach (Account a in accounts.OrderByDescending(rankValue[req.rankType]).Take(RankMax))
			{
				back.rankList.Add(new StRank(a.role.roleid, ++rank, a.role.nickname, RankCount(a, req.rankType), RoomTypeOf(a.role.roleid), Activity(a), req.rankType, a.role.picId));
				back.sex.Add(a.role.sex);
				back.cosDiyPicList.Add(a.role.cosDiyPicId);
			}
			Reply(s, req, 0, back);
		}

		// ---- messages and mails ----

		void On(Session s, C2GSGetMessageAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, 8, false);
			Reply(s, req, 0, new GS2CGetMessageBack { stMessageInfos = new List<StMessageInfo>(Social(s.account).messages) });
			foreach (StMessageInfo m in s.account.messages) m.state = 1;
		}

		void On(Session s, C2GSDeletMessageAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Reply(s, req, s.account.messages.RemoveAll(m => m.messageId == req.id) > 0 ? 0 : ErrorCode.NOT_MESSAGE, null);
		}

		void On(Session s, C2GSGetMailListAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, 14, false);
			Reply(s, req, 0, new GS2CGetMailListBack
			{
				mailState = MailMax,
				mailList = Social(s.account).mails.Select(m => new StMailList(m.id, m.title, mailsOpened.Contains(m.id) ? 1 : 0, m.attachment.Count > 0 ? 1 : 0, mailTime[m.id].ToString(), m.isReceive)).ToList()
			});
		}

		StMailInfo Mail(Account a, long id)
		{
			return a.mails.Find(m => m.id == id);
		}

		void On(Session s, C2GSGetMailInfoAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			StMailInfo m = Mail(s.account, req.id);
			if (m != null) mailsOpened.Add(m.id);
			Reply(s, req, m == null ? ErrorCode.NOT_HAS_MAIL : 0, m == null ? null : new GS2CGetMailInfoBack { mailInfo = m });
		}

		void On(Session s, C2GSGetAttachmentAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			StMailInfo m = Mail(s.account, req.id);
			if (m == null || m.isReceive != 0 || m.attachment.Count == 0)
			{
				Reply(s, req, ErrorCode.NOT_HAS_MAIL, null);
				return;
			}
			m.isReceive = 1;
			foreach (StMagicBoxInfo b in m.attachment) AddReward(s.account, b.type, b.id, b.num);
			Reply(s, req, 0, null);
			PushRoleInfo(s.account);
		}

		void On(Session s, C2GSDeleteMailAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			int n = s.account.mails.RemoveAll(m => req.ids.Contains(m.id));
			Reply(s, req, n > 0 ? 0 : ErrorCode.NOT_HAS_MAIL, null);
		}

		// ---- chat and horn ----

		void AddLine(int tunnel, Account from, long to, string content)
		{
			chat.Add(new ChatLine { tunnel = tunnel, from = from.role.roleid, to = to, content = content, time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString() });
		}

		/// <summary>The lines not yet delivered to a that it may see (private ones only its own, none from roles it blocked).</summary>
		List<ChatLine> Undelivered(Account a)
		{
			long me = a.role.roleid;
			List<ChatLine> lines = chat.Skip(a.chatSeen).Where(l => !a.blocked.Contains(l.from) && (l.tunnel != 5 || l.to == me || l.from == me)).ToList();
			a.chatSeen = chat.Count;
			return lines;
		}

		void Fill(Account viewer, IEnumerable<ChatLine> lines, List<StChat> rows, List<string> cos)
		{
			foreach (ChatLine l in lines)
			{
				StRole r = ByRole(l.from).role;
				rows.Add(new StChat(l.content, r.nickname, l.tunnel, l.time, r.picId, r.roleid, r.sex, l.from == viewer.role.roleid ? 1 : 0));
				cos.Add(r.cosDiyPicId);
			}
		}

		/// <summary>Pushes the new lines to every online player: talk as a chat list, horns as a horn broadcast.</summary>
		void Broadcast()
		{
			foreach (Account a in accounts.Where(x => x.session != null))
			{
				List<ChatLine> lines = Undelivered(a);
				var talk = new GS2CChatListBack();
				var horn = new GS2CSendSmallRadioInfo();
				Fill(a, lines.Where(l => l.tunnel != 4), talk.chatList, talk.cosDiyPicList);
				Fill(a, lines.Where(l => l.tunnel == 4), horn.radioInfo, horn.cosDiyPicList);
				if (talk.chatList.Count > 0) Push(a, 601, talk);
				if (horn.radioInfo.Count > 0) Push(a, 1601, horn);
			}
		}

		void On(Session s, C2GSChatListAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			SetStateBit(s.account, req.type == 5 ? 13 : req.type == 2 ? 12 : 11, false);
			var back = new GS2CChatListBack();
			Fill(s.account, Undelivered(s.account), back.chatList, back.cosDiyPicList);
			Reply(s, req, 0, back);
		}

		void On(Session s, C2GSGetChatCountAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Reply(s, req, 0, new GS2CGetChatCountBack { count = req.type == 1 ? s.account.freeWorld : req.type == 4 ? s.account.freeHorn : 0 });
		}

		void On(Session s, C2GSChatAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			int err = req.content.Trim() == "" || req.tunnel != 1 ? ErrorCode.CANT_SEND_CONTENT : a.freeWorld <= 0 ? ErrorCode.NO_CHAT_COUNT : 0;
			Reply(s, req, err, null);
			if (err != 0) return;
			a.freeWorld--;
			AddLine(1, a, 0, req.content);
			Broadcast();
		}

		void On(Session s, C2GSSendPrivateChatAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account to = ByRole(req.roleId);
			int err = to == null || to == s.account ? ErrorCode.NO_ROLE : req.content.Trim() == "" ? ErrorCode.CANT_SEND_CONTENT : 0;
			Reply(s, req, err, null);
			if (err != 0) return;
			AddLine(5, s.account, req.roleId, req.content);
			SetStateBit(to, 13, true);
			Broadcast();
		}

		void On(Session s, C2GSBuyRadioAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			int err = req.content.Trim() == "" ? ErrorCode.CANT_SEND_CONTENT : a.freeHorn <= 0 && a.role.rmb < HornCost ? ErrorCode.RMB_NOT_REQUIRED : 0;
			Reply(s, req, err, null);
			if (err != 0) return;
			if (a.freeHorn > 0) a.freeHorn--;
			else
			{
				a.role.rmb -= HornCost;
				PushRoleInfo(a);
			}
			AddLine(4, a, 0, req.content);
			Broadcast();
		}
	}
}

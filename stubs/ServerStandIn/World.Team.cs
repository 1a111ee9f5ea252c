// Stand-in for the game server's team part: teams, applications and invites, the team store, the groups of the team battle mode.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServerStandIn
{
	/// <summary>A team: captain first in members, the roles that applied, its exp (also the team store's currency).</summary>
	public class Team
	{
		public long id;
		public string name, notice = "";
		public int exp;
		public readonly List<long> members = new List<long>(), applied = new List<long>();
	}

	/// <summary>A group of the team battle mode: leader first, the roles invited and not answered yet.</summary>
	public class Group
	{
		public string id;
		public readonly List<Account> members = new List<Account>(), invited = new List<Account>();
	}

	public partial class Account
	{
		public Group group;
	}

	public partial class World
	{
		public const int TeamMax = 20, TeamCoin = 5000, TeamRmb = 100, NoticeMax = 60, GroupMax = 3;
		public readonly List<Team> teams = new List<Team>();
		readonly List<Group> groups = new List<Group>();
		long nextTeamId = 1;
		int nextGroupId = 1;
		CSVReader teamGrow, teamShop;

		partial void SeedTeam()
		{
			teamGrow = Csv("team_grow");
			teamShop = Csv("team_shop");
			Team a = NewTeam(seeded[0], "Stars"), b = NewTeam(seeded[3], "Comets");
			Join(a, seeded[1]);
			Join(b, seeded[4]);
			a.exp = 1600;
			b.exp = 600;
			a.notice = "Play every evening!";
		}

		Team NewTeam(Account captain, string name)
		{
			var t = new Team { id = nextTeamId++, name = name };
			teams.Add(t);
			Join(t, captain);
			captain.role.teamState = 1;
			return t;
		}

		void Join(Team t, Account a)
		{
			t.members.Add(a.role.roleid);
			a.role.teamId = t.id;
			a.role.teamState = 0;
			a.role.teamName = t.name;
			foreach (Team o in teams) o.applied.Remove(a.role.roleid);
		}

		/// <summary>Takes a role out of its team; the next member becomes captain, the last one ends the team.</summary>
		void Leave(Team t, Account a)
		{
			t.members.Remove(a.role.roleid);
			a.role.teamId = -1;
			a.role.teamState = -1;
			a.role.teamName = "";
			if (t.members.Count == 0) teams.Remove(t);
			else if (ByRole(t.members[0]).role.teamState != 1)
			{
				ByRole(t.members[0]).role.teamState = 1;
				PushRoleInfo(ByRole(t.members[0]));
			}
		}

		public Team TeamOf(Account a)
		{
			return a == null ? null : teams.Find(t => t.id == a.role.teamId);
		}

		int TeamRank(Team t)
		{
			return teams.OrderByDescending(x => x.exp).ToList().IndexOf(t) + 1;
		}

		int TeamLv(Team t)
		{
			int lv = 1;
			for (int i = 1; i <= teamGrow.GetNum(); i++)
				if (Cell(teamGrow, i, "exp") <= t.exp) lv = Cell(teamGrow, i, "lv");
			return lv;
		}

		/// <summary>Replies TEAM_NULL and returns null when the player has no team.</summary>
		Team MyTeam(Session s, IRemoteSender req)
		{
			if (NotLoggedIn(s, req)) return null;
			Team t = TeamOf(s.account);
			if (t == null) Reply(s, req, ErrorCode.TEAM_NULL, null);
			return t;
		}

		/// <summary>Tells a role that it is (1) or is no longer (0) in a team, after its new role values.</summary>
		void PushTeamResult(Account a, int result)
		{
			SetStateBit(a, 7, true);
			PushRoleInfo(a);
			Push(a, 33, new GS2CPushTeamMessageResult { result = result });
		}

		// ---- team list, create, apply ----

		void On(Session s, C2GSGetTeamListAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			long me = s.account.role.roleid;
			SetStateBit(s.account, 7, false);
			Reply(s, req, 0, new GS2CGetTeamListBack
			{
				teamList = teams.OrderByDescending(t => t.exp).Select((t, i) => new StTeam(t.id, t.name, t.members[0], ByRole(t.members[0]).role.nickname, t.members.Count, TeamMax,
					t.members.Count >= TeamMax ? 2 : t.applied.Contains(me) ? 1 : 0, i + 1)).ToList()
			});
		}

		void On(Session s, C2GSCreateTeamAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			StRole r = s.account.role;
			string name = req.teamname.Trim();
			int err = r.teamId != -1 ? ErrorCode.HAVE_TEAM : name == "" ? ErrorCode.NAME_ILLAGLE : teams.Exists(t => t.name == name) ? ErrorCode.HAS_TEAMNAME
				: req.type == 0 ? (r.coin < TeamCoin ? ErrorCode.COIN_NOT_REQUIRED : 0) : r.rmb < TeamRmb ? ErrorCode.RMB_NOT_REQUIRED : 0;
			if (err == 0)
			{
				if (req.type == 0) r.coin -= TeamCoin;
				else r.rmb -= TeamRmb;
				NewTeam(s.account, name);
				PushRoleInfo(s.account);
			}
			Reply(s, req, err, null);
		}

		/// <summary>A role applies to a team: the captain gets a message to answer.</summary>
		public int ApplyTeam(Account a, long teamId)
		{
			Team t = teams.Find(x => x.id == teamId);
			int err = a.role.teamId != -1 ? ErrorCode.HAVE_TEAM : t == null ? ErrorCode.TEAM_NOT_EXIST : t.members.Count >= TeamMax ? ErrorCode.TEAM_PEOPLE_FULL : 0;
			if (err == 0 && !t.applied.Contains(a.role.roleid))
			{
				t.applied.Add(a.role.roleid);
				AddMessage(ByRole(t.members[0]), a.role.roleid, a.role.nickname + " applies to join the team.");
			}
			return err;
		}

		void On(Session s, C2GSApplyTeamAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Reply(s, req, ApplyTeam(s.account, req.teamId), null);
		}

		void On(Session s, C2GSCancelApplyTeamAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Team t = teams.Find(x => x.id == req.teamId);
			long me = s.account.role.roleid;
			if (t == null || !t.applied.Remove(me))
			{
				Reply(s, req, ErrorCode.TEAM_NOT_EXIST, null);
				return;
			}
			ByRole(t.members[0]).messages.RemoveAll(m => m.fromside == me && m.type == 0);
			Reply(s, req, 0, null);
		}

		// ---- invites and answers ----

		/// <summary>A captain invites a role to its team: the role gets a message to answer.</summary>
		public int InviteTeam(Account a, long roleId)
		{
			Team t = TeamOf(a);
			Account to = ByRole(roleId);
			int err = t == null ? ErrorCode.TEAM_NULL : t.members[0] != a.role.roleid ? ErrorCode.NOT_INVITE_TEAMLEADER : to == null ? ErrorCode.NO_ROLE
				: to.role.teamId != -1 ? ErrorCode.HAVE_TEAM : t.members.Count >= TeamMax ? ErrorCode.TEAM_PEOPLE_FULL : 0;
			if (err == 0) AddMessage(to, a.role.roleid, a.role.nickname + " invites you to join the team.");
			return err;
		}

		void On(Session s, C2GSInviteTeamAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Reply(s, req, InviteTeam(s.account, req.roleId), null);
		}

		/// <summary>
		/// Answers a message (1 agree, 0 refuse): an application to a's team (the applicant joins) or, unless only applications
		/// count, an invite from a captain (a joins that team). The sender hears the answer.
		/// </summary>
		public int AnswerMessage(Account a, long msgId, int state, bool applicationOnly)
		{
			StMessageInfo m = Message(a, msgId);
			Account from = m == null ? null : ByRole(m.fromside);
			if (from == null || m.type != 0) return ErrorCode.NOT_MESSAGE;
			Team mine = TeamOf(a), theirs = TeamOf(from);
			bool applied = mine != null && mine.members[0] == a.role.roleid && mine.applied.Contains(m.fromside);
			if (!applied && (applicationOnly || theirs == null || theirs.members[0] != m.fromside)) return ErrorCode.TEAM_NOT_EXIST;
			Team t = applied ? mine : theirs;
			Account joiner = applied ? from : a;
			if (state == 1 && joiner.role.teamId != -1) return ErrorCode.HAVE_TEAM;
			if (state == 1 && t.members.Count >= TeamMax) return ErrorCode.TEAM_PEOPLE_FULL;
			m.type = state == 1 ? 1 : 2;
			t.applied.Remove(from.role.roleid);
			if (state == 1)
			{
				Join(t, joiner);
				PushTeamResult(joiner, 1);
			}
			Push(from, 25, new GS2CSendInviteResult { state = state, nickname = a.role.nickname });
			return 0;
		}

		/// <summary>MsgAddTeamPop sends the message id (in the roleId slot).</summary>
		void On(Session s, C2GSInviteResultAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Reply(s, req, AnswerMessage(s.account, req.roleId, req.state, false), null);
		}

		/// <summary>The captain's answer to an application has no reply of its own: the message answer (24) frees the client.</summary>
		void On(Session s, C2GSAuditTeamAsk req)
		{
			if (s.account == null) s.Send(24, ErrorCode.NOT_LOGIN, new GS2CInviteResultBack());
			else s.Send(24, AnswerMessage(s.account, req.messageId, req.state, true), new GS2CInviteResultBack());
		}

		// ---- the own team ----

		void On(Session s, C2GSGetTeamInfoAsk req)
		{
			Team t = MyTeam(s, req);
			if (t == null) return;
			Account captain = ByRole(t.members[0]);
			Reply(s, req, 0, new GS2CGetTeamInfoBack
			{
				roleId = captain.role.roleid, leaderName = captain.role.nickname, rank = TeamRank(t), num = t.members.Count, numMax = TeamMax,
				teamInfo = t.members.Select(ByRole).Select(x => new StTeamInfo(x.role.roleid, x.role.nickname, x.role.lv, RoomType(x), Activity(x))).ToList()
			});
		}

		void On(Session s, C2GSGetTeamInterfaceAsk req)
		{
			Team t = MyTeam(s, req);
			if (t == null) return;
			SetStateBit(s.account, 7, false);
			Reply(s, req, 0, new GS2CGetTeamInterfaceBack
			{
				teamInterface = new StTeamInterface(TeamLv(t), t.name, TeamRank(t), t.exp, ByRole(t.members[0]).role.nickname, t.members.Count + "/" + TeamMax, t.notice)
			});
		}

		void On(Session s, C2GSChangeNoticeAsk req)
		{
			Team t = MyTeam(s, req);
			if (t == null) return;
			int err = t.members[0] != s.account.role.roleid ? ErrorCode.NOT_CHANGE_NOTICE : req.notice.Length > NoticeMax ? ErrorCode.NOTICELENGTH_MAX : 0;
			if (err == 0) t.notice = req.notice;
			Reply(s, req, err, null);
		}

		void On(Session s, C2GSExitTeamAsk req)
		{
			Team t = MyTeam(s, req);
			if (t == null) return;
			Leave(t, s.account);
			PushRoleInfo(s.account);
			Reply(s, req, 0, null);
		}

		void On(Session s, C2GSRemoveTeamAsk req)
		{
			Team t = MyTeam(s, req);
			if (t == null) return;
			Account gone = ByRole(req.roleId);
			int err = t.members[0] != s.account.role.roleid ? ErrorCode.NOT_TEAMLEADER : gone == null || gone == s.account || !t.members.Contains(req.roleId) ? ErrorCode.TEAM_NULL : 0;
			if (err == 0)
			{
				Leave(t, gone);
				PushTeamResult(gone, 0);
			}
			Reply(s, req, err, null);
		}

		void On(Session s, C2GSGetTeamBattleGroupAsk req)
		{
			if (MyTeam(s, req) != null) Reply(s, req, 0, null);
		}

		// ---- team store ----

		void On(Session s, C2GSGetTeamShopAsk req)
		{
			Team t = MyTeam(s, req);
			if (t != null) Reply(s, req, 0, new GS2CGetTeamShopBack { teamExp = t.exp });
		}

		/// <summary>team_shop.csv: type 1 costs team exp, type 0 gems; the character is added for `time` days (-1 forever).</summary>
		void On(Session s, C2GSBuyTeamShopAsk req)
		{
			Team t = MyTeam(s, req);
			if (t == null) return;
			StRole r = s.account.role;
			int row = Row(teamShop, "id", req.id);
			int price = row < 0 ? 0 : Cell(teamShop, row, "price"), days = row < 0 ? 0 : Cell(teamShop, row, "time"), type = row < 0 ? 0 : Cell(teamShop, row, "type");
			StItem h = r.headPicId.Find(x => x.id == req.id);
			int err = row < 0 ? ErrorCode.PIC_NOT_FIND : h != null && h.day == -1 ? ErrorCode.SYSTEM_ERROR
				: type == 1 ? (t.exp < price ? ErrorCode.TEAMEXP_NOT_REQUIRED : 0) : r.rmb < price ? ErrorCode.RMB_NOT_REQUIRED : 0;
			if (err == 0)
			{
				if (type == 1) t.exp -= price;
				else r.rmb -= price;
				if (h == null) r.headPicId.Add(new StItem(req.id, days, -1));
				else h.day = days == -1 ? -1 : h.day + days;
				SetStateBit(s.account, 1, true);
			}
			Reply(s, req, err, null);
			if (err == 0 && type == 0) PushRoleInfo(s.account);
		}

		// ---- groups of the team battle mode (205-214) ----

		/// <summary>Every member of the group is in it (groupState 1) and gets its role values and the group.</summary>
		void PushGroup(Group g)
		{
			var back = new GS2CCompleteGroup();
			back.roleIdList.AddRange(g.members.Select(a => new StGroupRoleInfo(a.role.roleid, a.role.picId, a.role.nickname, a.role.lv, 0, g.members[0] == a ? 1 : 0)));
			back.cosDiyPicList.AddRange(g.members.Select(a => a.role.cosDiyPicId));
			foreach (Account a in g.members)
			{
				a.group = g;
				a.role.groupState = 1;
				PushRoleInfo(a);
				Push(a, 209, back);
			}
		}

		void Ungroup(Account a)
		{
			a.group = null;
			a.role.groupState = 0;
			PushRoleInfo(a);
		}

		/// <summary>The player's group, made with the player as leader when there is none; null (NOT_TEAMLEADER) for a member.</summary>
		Group LeadGroup(Account a, ref int err)
		{
			if (a.group == null)
			{
				a.group = new Group { id = "g" + nextGroupId++ };
				a.group.members.Add(a);
				groups.Add(a.group);
			}
			if (a.group.members[0] == a) return a.group;
			err = ErrorCode.NOT_TEAMLEADER;
			return null;
		}

		/// <summary>The roles a player may invite: its follows, fans and teammates that are not in a group.</summary>
		List<Account> Allowed(Account a)
		{
			Team t = TeamOf(Social(a));
			long me = a.role.roleid;
			return accounts.Where(x => x != a && x.role != null && x.group == null && (a.follows.Contains(x.role.roleid) || x.follows.Contains(me) || t != null && t.members.Contains(x.role.roleid))).ToList();
		}

		void On(Session s, C2GSGetAllowGroupAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			var back = new GS2CGetAllowGroupBack();
			foreach (Account x in Allowed(s.account))
			{
				back.allowList.Add(new StAllow(x.role.lv, x.role.roleid, x.role.nickname, s.account.follows.Contains(x.role.roleid) ? 1 : 0, x.role.picId, 0));
				back.cosDiyPicList.Add(x.role.cosDiyPicId);
			}
			Reply(s, req, 0, back);
		}

		/// <summary>A leader invites roles: online ones get the invite (206), the seeded ones (no session) join at once.</summary>
		public int InviteGroup(Account a, List<long> ids)
		{
			int err = 0;
			Group g = LeadGroup(a, ref err);
			if (g == null) return err;
			bool joined = false;
			foreach (Account x in ids.Select(ByRole).Where(x => x != null && x != a && x.group == null))
			{
				if (g.members.Count >= GroupMax) return ErrorCode.TEAM_FULL;
				if (x.session != null)
				{
					if (!g.invited.Contains(x)) g.invited.Add(x);
					Push(x, 206, new GS2CBeInvite { teamId = g.id, nickname = a.role.nickname });
					continue;
				}
				g.members.Add(x);
				Push(a, 208, new GS2CSendCaptain { state = 1, nickname = x.role.nickname });
				joined = true;
			}
			if (joined) PushGroup(g);
			return 0;
		}

		void On(Session s, C2GSInviteGroupAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Reply(s, req, InviteGroup(s.account, req.ids), null);
		}

		void On(Session s, C2GSAcceptGroupAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Account a = s.account;
			Group g = groups.Find(x => x.id == req.teamId && x.invited.Contains(a));
			int err = g == null ? ErrorCode.TEAM_STATE_ERROR : req.state != 1 ? 0 : a.group != null ? ErrorCode.HAS_GROUP : g.members.Count >= GroupMax ? ErrorCode.TEAM_FULL : 0;
			if (g != null && err == 0) g.invited.Remove(a);
			Reply(s, req, err, null);
			if (err != 0) return;
			Push(g.members[0], 208, new GS2CSendCaptain { state = req.state == 1 ? 1 : 0, nickname = a.role.nickname });
			if (req.state == 1)
			{
				g.members.Add(a);
				PushGroup(g);
			}
			else if (g.members.Count == 1 && g.invited.Count == 0)
			{
				groups.Remove(g);
				g.members[0].group = null;
			}
		}

		/// <summary>Fills the player's group with seeded roles not in a group.</summary>
		void On(Session s, C2GSRandomTeam req)
		{
			if (NotLoggedIn(s, req)) return;
			int err = 0;
			Group g = LeadGroup(s.account, ref err);
			List<Account> free = seeded.Where(x => x.group == null).OrderBy(x => Random.Shared.Next()).ToList();
			if (g != null && g.members.Count >= GroupMax) err = ErrorCode.TEAM_FULL;
			else if (g != null) g.members.AddRange(free.Take(GroupMax - g.members.Count));
			Reply(s, req, err, null);
			if (err == 0) PushGroup(g);
		}

		void On(Session s, C2GSExitGroupAsk req)
		{
			if (NotLoggedIn(s, req)) return;
			Group g = s.account.group;
			if (g == null)
			{
				Reply(s, req, ErrorCode.TEAM_STATE_ERROR, null);
				return;
			}
			g.members.Remove(s.account);
			Ungroup(s.account);
			Reply(s, req, 0, null);
			if (g.members.Count > 1 && g.members.Exists(x => x.session != null))
			{
				PushGroup(g);
				return;
			}
			groups.Remove(g);
			foreach (Account x in g.members)
			{
				Push(x, 213, null);
				Ungroup(x);
			}
		}
	}
}

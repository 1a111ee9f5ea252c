// Stand-in for the game server: the battle rooms (the arena round, watching, joining a friend, challenge mode, team battle).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ServerStandIn
{
	public partial class World
	{
		const int RoundSeconds = 60, RoomSize = 2400, FoodCount = 400, StartMass = 100, MaxBalls = 16;
		const int SkillCd = 10, SkillSeconds = 3, RebornCost = 10, Reborns = 2, VHLives = 2, GsRoom = 1, TzRoom = 2, GsRewardBit = 10;
		static readonly Stopwatch clock = Stopwatch.StartNew();
		readonly List<Room> rooms = new List<Room>();
		/// <summary>
		/// The fixed seed makes food placement and bot wandering repeat from run to run, given the
		/// same sequence of calls.
		/// </summary>
		readonly Random rnd = new Random(7);
		int nextObjId = 1;
		string[] teamNames;
		long nextRoomId = 1, nextBotId = 900001;

		static double Now { get { return clock.Elapsed.TotalSeconds; } }

		class Ball { public int id; public Member owner; public float x, y, mass; public float R { get { return 3f * (float)Math.Sqrt(mass); } } }
		class Bullet { public int id, flying; public float x, y, dx, dy; }
		class Food { public int id; public short x, y; }
		class Trap { public int id; public float x, y, r; }

		/// <summary>A connection that sees a room: a player's own, or a watcher's (self = the watched player).</summary>
		class View
		{
			public Session s;
			public Member self;
			public readonly HashSet<int> balls = new HashSet<int>(), food = new HashSet<int>(), traps = new HashSet<int>();
		}

		class Member
		{
			public long roleId;
			public string nick;
			public int picId, equipId = -1, kills, lives = VHLives, reborns = Reborns, team = -1;
			public Account acc;
			public View view;
			public bool bot, entered, left;
			public float tx, ty, homeX, homeY, startMass, maxMass, deadMass;
			public double skillEnd, cdEnd, nextTurn, startAt;
			public readonly List<Ball> balls = new List<Ball>();
			public float Mass { get { return balls.Sum(b => b.mass); } }
		}

		class Room
		{
			public long id;
			public int type;
			public bool lobby;
			public double endAt;
			public readonly List<Member> members = new List<Member>();
			public readonly List<View> watchers = new List<View>();
			public readonly List<Ball> balls = new List<Ball>();
			public readonly Dictionary<int, Food> food = new Dictionary<int, Food>();
			public readonly List<Bullet> bullets = new List<Bullet>();
			public readonly List<Trap> traps = new List<Trap>();
			// What happened in this frame.
			public readonly Dictionary<int, List<int>> eatenBalls = new Dictionary<int, List<int>>(), eatenFood = new Dictionary<int, List<int>>(),
				fedBalls = new Dictionary<int, List<int>>(), fedTraps = new Dictionary<int, List<int>>();
			public readonly List<int> goneBalls = new List<int>(), changedTraps = new List<int>();
			public readonly List<Action> after = new List<Action>();
			public IEnumerable<View> Views { get { return members.Where(m => m.view != null).Select(m => m.view).Concat(watchers); } }
		}

		/// <summary>The type of the room a role plays in, or -1 (for the role info of other players).</summary>
		public int RoomTypeOf(long roleId)
		{
			Room r = RoomOf(roleId);
			return r == null ? -1 : r.type;
		}

		Room RoomOf(long roleId)
		{
			return rooms.Find(r => r.members.Any(m => m.roleId == roleId && !m.left));
		}

		partial void SeedBattle()
		{
			teamNames = Csv("team_name").GetTableValue(1, "teamname").Split('|');
			NewLobby();
		}

		/// <summary>A free room that runs without players: the seeded roles play in it, so friends can watch or join.</summary>
		Room NewLobby()
		{
			Room r = NewRoom(0);
			r.lobby = true;
			int i = 0;
			foreach (Account a in seeded.Take(3))
				AddBot(r, a.role.roleid, a.role.nickname, a.role.picId, -400 + 400 * i++, 600, StartMass).acc = a;
			return r;
		}

		Room NewRoom(int type)
		{
			var r = new Room { id = nextRoomId++, type = type, endAt = Now + RoundSeconds };
			// The four traps of radius 40 sit at the corners: i=0 gives (-500,-500), i=1 gives
			// (500,-500), i=2 gives (-500,500) and i=3 gives (500,500).
			for (int i = 0; i < 4; i++) r.traps.Add(new Trap { id = nextObjId++, x = i % 2 == 0 ? -500 : 500, y = i < 2 ? -500 : 500, r = 40 });
			AddBot(r, nextBotId++, "Big Bob", 111, 800, 0, 2500);
			AddBot(r, nextBotId++, "Pinky", 102, -700, 600, 60);
			AddBot(r, nextBotId++, "Inky", 103, -700, -600, 60);
			AddBot(r, nextBotId++, "Clyde", 112, -200, -900, 60);
			FillFood(r);
			rooms.Add(r);
			return r;
		}

		Member AddBot(Room r, long roleId, string nick, int picId, float x, float y, float mass)
		{
			var m = new Member { roleId = roleId, nick = nick, picId = picId, bot = true, entered = true, homeX = x, homeY = y, startMass = mass };
			r.members.Add(m);
			Spawn(r, m, x, y, mass);
			return m;
		}

		void Spawn(Room r, Member m, float x, float y, float mass)
		{
			var b = new Ball { id = nextObjId++, owner = m, x = x, y = y, mass = mass };
			m.balls.Add(b);
			r.balls.Add(b);
			m.maxMass = Math.Max(m.maxMass, mass);
		}

		void FillFood(Room r)
		{
			while (r.food.Count < FoodCount)
			{
				var f = new Food { id = nextObjId++, x = (short)rnd.Next(-RoomSize / 2, RoomSize / 2), y = (short)rnd.Next(-RoomSize / 2, RoomSize / 2) };
				r.food[f.id] = f;
			}
		}

		Member AddPlayer(Room r, Account a)
		{
			// A role plays in one room at a time. Its earlier non-bot members leave first, and
			// Leave may remove a room that this empties.
			foreach (Room old in rooms.ToArray()) foreach (Member o in old.members.Where(o => o.acc == a && !o.bot).ToArray()) Leave(old, o);
			var m = new Member { roleId = a.role.roleid, nick = a.role.nickname, picId = a.role.picId, equipId = a.role.currentEquipId, acc = a };
			r.members.Add(m);
			return m;
		}

		void SendRoomInfo(Session s, Room r)
		{
			s.Send(1000, 0, new GS2CPushRoomInfo { roleId = s.account.role.roleid, roomId = r.id, ip = "127.0.0.1", port = server.Port });
		}

		void On(Session s, C2GSBeginPlayAsk req)
		{
			if (s.account == null || s.account.role == null) { Reply(s, req, ErrorCode.NOT_LOGIN, null); return; }
			if (req.roomtype == GsRoom)
			{
				if (!UsePower(s.account)) { Reply(s, req, ErrorCode.POWER_VALUE_ERROR, null); return; }
			}
			Room r = NewRoom(req.roomtype);
			Member me = AddPlayer(r, s.account);
			if (req.roomtype == TzRoom) AddTeams(r, me);
			SendRoomInfo(s, r);
		}

		/// <summary>Team battle: the player's group is team 0 (members offline play as bots near it), the rivals make teams 1 and 2.</summary>
		void AddTeams(Room r, Member me)
		{
			int i = 0;
			foreach (Member b in r.members.Where(m => m.bot)) b.team = 1 + i++ % 2;
			me.team = 0;
			if (me.acc.group != null)
				foreach (Account a in me.acc.group.members.Where(a => a != me.acc))
				{
					if (a.session != null) { AddPlayer(r, a).team = 0; SendRoomInfo(a.session, r); continue; }
					Member m = AddBot(r, a.role.roleid, a.role.nickname, a.role.picId, i++ % 2 == 0 ? -300 : 300, -300, StartMass);
					m.acc = a;
					m.team = 0;
				}
		}

		/// <summary>The team ids of a room, heaviest first (none outside team battle).</summary>
		static List<int> Teams(Room r)
		{
			return r.members.Where(m => m.team >= 0).GroupBy(m => m.team).OrderByDescending(g => g.Sum(m => m.Mass)).Select(g => g.Key).ToList();
		}

		static int TeamMass(Room r, int team)
		{
			return (int)r.members.Where(m => m.team == team).Sum(m => m.Mass);
		}

		string TeamName(Member m)
		{
			return m.team < 0 ? "" : teamNames[m.team];
		}

		/// <summary>Degrees from a member's biggest ball toward another's (the teammate arrow).</summary>
		static short Angle(Member from, Member to)
		{
			Ball a = from.balls.OrderByDescending(x => x.mass).First(), b = to.balls.OrderByDescending(x => x.mass).First();
			// Atan2 gives -180..180 and adding 360 before the modulo keeps the result in 0..359.
			// For example, a teammate at (0,-100) from (0,0) gives -90+360 = 270.
			return (short)((Math.Atan2(b.y - a.y, b.x - a.x) * 180 / Math.PI + 360) % 360);
		}

		void On(Session s, C2GSJoinBattleAsk req)
		{
			Room r = RoomOf(req.roleId);
			if (s.account == null || r == null || r.type == GsRoom) { Reply(s, req, ErrorCode.TARGET_HAS_NO_ROOM, null); return; }
			AddPlayer(r, s.account);
			SendRoomInfo(s, r);
		}

		void On(Session s, C2GSWatchGame req)
		{
			Room r = RoomOf(req.roleId);
			if (r == null) { Reply(s, req, ErrorCode.TARGET_HAS_NO_ROOM, null); return; }
			Reply(s, req, 0, new GS2CWatchGame { roleId = req.roleId, roomId = r.id, ip = "127.0.0.1", port = server.Port });
		}

		/// <summary>The battle connection: a player enters (type -1; again after a death to play on) or a watcher (type = watched role).</summary>
		void On(Session s, C2GSEnterRoomAsk req)
		{
			StEnterRoom st = req.enterRoom;
			Room r = rooms.Find(x => x.id == st.roomId);
			Member m = r == null ? null : r.members.Find(x => x.roleId == (st.type == -1 ? st.roleId : st.type) && !x.left);
			// A player may not take over a bot, or re-enter a challenge room with no lives left. A
			// watcher's type is the watched role, which may be a bot.
			if (m == null || (st.type == -1 && (m.bot || r.type == GsRoom && m.lives <= 0))) { Reply(s, req, ErrorCode.ROOM_HAS_END, null); return; }
			s.account = ByRole(st.roleId);
			if (s.account != null) s.account.session = s;
			var v = new View { s = s, self = m };
			if (st.type != -1)
			{
				r.watchers.Add(v);
				Reply(s, req, 0, null);
				Begin(r, v);
				foreach (View o in r.Views) o.s.Send(1007, 0, new GS2CWatcherNum { watcherBum = r.watchers.Count });
				return;
			}
			m.view = v;
			if (m.balls.Count == 0) { Spawn(r, m, 0, 0, StartMass); m.tx = m.ty = 0; }
			if (!m.entered) m.startAt = Now;
			m.entered = true;
			Reply(s, req, 0, null);
			Begin(r, v);
			foreach (View o in r.Views.Where(o => o != v)) o.s.Send(3, 0, Players(new[] { m }));
		}

		/// <summary>The round (re)starts on the client: the stage is rebuilt, so the next frame shows everything again.</summary>
		void Begin(Room r, View v)
		{
			v.balls.Clear();
			v.food.Clear();
			v.traps.Clear();
			v.s.Send(7, 0, new GS2CBeginPlayBack { bord_x = RoomSize, bord_y = RoomSize, roleId = v.self.roleId, endTime = (long)(r.endAt - Now), skillCD = Math.Max(0, (int)(v.self.cdEnd - Now)) });
			v.s.Send(3, 0, Players(r.members));
			if (r.type == GsRoom)
			{
				v.s.Send(1201, 0, new GS2CVHModeLifeInfo { life = v.self.lives });
				v.s.Send(1004, 0, KillNums(r));
			}
		}

		static GS2CNewUserPush Players(IEnumerable<Member> ms)
		{
			var p = new GS2CNewUserPush();
			foreach (Member m in ms) p.players.Add(new StPlayer(m.roleId, m.nick, "", m.equipId, m.picId, "", "", ""));
			return p;
		}

		static GS2CKillNumBroadCast KillNums(Room r)
		{
			var k = new GS2CKillNumBroadCast();
			foreach (Member m in r.members) k.killInfos.Add(new StVHGameRankInfo((short)m.kills, m.roleId));
			return k;
		}

		View ViewOf(Session s, out Room room)
		{
			foreach (Room r in rooms)
				foreach (View v in r.Views)
					if (v.s == s) { room = r; return v; }
			room = null;
			return null;
		}

		Member PlayerOf(Session s, out Room r)
		{
			View v = ViewOf(s, out r);
			return v != null && v.self.view == v ? v.self : null;
		}

		void On(Session s, C2GSPingAsk req)
		{
			Reply(s, req, 0, new GS2CPingBack());
		}

		void On(Session s, C2GSMoveAsk req)
		{
			Room r;
			Member m = PlayerOf(s, out r);
			if (m == null) return;
			m.tx = req.toX / 100f;
			m.ty = req.toY / 100f;
		}

		static float Dir(Member m, Ball b, out float dy)
		{
			float dx = m.tx - b.x;
			dy = m.ty - b.y;
			float d = (float)Math.Sqrt(dx * dx + dy * dy);
			// Within one unit of the target the direction falls back to +x (dx 1, dy 0), so there
			// is no division by a near-zero length.
			if (d < 1) { dy = 0; return 1; }
			dy /= d;
			return dx / d;
		}

		/// <summary>Every ball of at least twice the start half splits toward the target; the new balls show in the next frame.</summary>
		void On(Session s, C2GSSplitAsk req)
		{
			Room r;
			Member m = PlayerOf(s, out r);
			if (m != null)
				foreach (Ball b in m.balls.ToArray())
				{
					// New balls are not split again in the same request, because the loop runs
					// over a copy. For example, one ball of 100 becomes two of 50, and the next
					// request makes four of 25. After that, 25 < 40 stops it, as does reaching
					// MaxBalls.
					if (b.mass < 40 || m.balls.Count >= MaxBalls) continue;
					float dy, dx = Dir(m, b, out dy);
					b.mass /= 2;
					Spawn(r, m, b.x + dx * b.R * 2, b.y + dy * b.R * 2, b.mass);
				}
			Reply(s, req, 0, null);
		}

		/// <summary>Every ball of 40 or more shoots 12 of its mass toward the target as a bullet (worth 10 to the eater).</summary>
		void On(Session s, C2GSShotAsk req)
		{
			Room r;
			Member m = PlayerOf(s, out r);
			if (m != null)
				foreach (Ball b in m.balls.Where(b => b.mass >= 40))
				{
					float dy, dx = Dir(m, b, out dy);
					b.mass -= 12;
					// The bullet starts R+20 beyond the ball, using the radius after the 12 was
					// taken. It moves 60 units a tick for five ticks (300 in all), then lies still
					// until eaten.
					r.bullets.Add(new Bullet { id = nextObjId++, flying = 5, x = b.x + dx * (b.R + 20), y = b.y + dy * (b.R + 20), dx = dx * 60, dy = dy * 60 });
				}
			Reply(s, req, 0, null);
		}

		/// <summary>An equipped skill of type 1: 301 doubles the speed, 302 shields from being eaten, for a few seconds.</summary>
		void On(Session s, C2GSCastSkillAsk req)
		{
			Room r;
			Member m = PlayerOf(s, out r);
			if (m == null || m.balls.Count == 0) { Reply(s, req, ErrorCode.NOT_FIND_PLAYER, null); return; }
			int row = Row(equips, "id", m.equipId);
			if (row < 0 || Cell(equips, row, "type") != 1) { Reply(s, req, ErrorCode.SKILL_NOT_EQUIP, null); return; }
			if (Now < m.cdEnd) { Reply(s, req, ErrorCode.SKILL_COOL_DOWN, null); return; }
			m.cdEnd = Now + SkillCd;
			m.skillEnd = Now + SkillSeconds;
			Reply(s, req, 0, new GS2CCastSkillBack { cd = SkillCd });
		}

		void On(Session s, C2GSQuitGameAsk req)
		{
			Room r;
			View v = ViewOf(s, out r);
			if (v != null && v.self.view == v) Leave(r, v.self);
			else if (v != null) r.watchers.Remove(v);
			Reply(s, req, 0, null);
		}

		/// <summary>A player leaves the room: its balls go; in challenge mode the reward waits to be fetched (state bit 10).</summary>
		void Leave(Room r, Member m)
		{
			if (r.type == GsRoom && m.entered && m.lives > 0)
			{
				m.acc.pendingVH = VHReward(r, m);
				AddBattleResult(m.acc, r.type, m.acc.pendingVH.rank, (int)m.maxMass, m.kills);
				SetStateBit(m.acc, GsRewardBit, true);
			}
			foreach (Ball b in m.balls) { r.balls.Remove(b); r.goneBalls.Add(b.id); }
			m.balls.Clear();
			m.left = true;
			m.view = null;
			// A lobby stays even when no player is left in it.
			if (!r.lobby && !r.members.Any(x => !x.bot && !x.left)) rooms.Remove(r);
		}

		/// <summary>Revive after being eaten: costs rmb, a few times a round; the round goes on with the mass at death.</summary>
		void On(Session s, C2GSRebornAsk req)
		{
			Room r;
			Member m = PlayerOf(s, out r);
			if (m == null || m.balls.Count > 0 || m.reborns <= 0 || r.type == GsRoom) { Reply(s, req, ErrorCode.NOT_FIND_PLAYER, null); return; }
			if (m.acc.role.rmb < RebornCost) { Reply(s, req, ErrorCode.RMB_NOT_REQUIRED, null); return; }
			m.acc.role.rmb -= RebornCost;
			m.reborns--;
			Spawn(r, m, 0, 0, m.deadMass);
			m.tx = m.ty = 0;
			Reply(s, req, 0, null);
			Begin(r, m.view);
		}

		void On(Session s, C2GSVHModeReward req)
		{
			Account a = s.account;
			GS2CVHModeReward w = a == null ? null : a.pendingVH;
			if (w != null) Grant(a, w.coin, w.exp);
			if (a != null) { a.pendingVH = null; SetStateBit(a, GsRewardBit, false); }
			Reply(s, req, 0, w);
		}

		void Grant(Account a, long coin, long exp)
		{
			a.role.coin += coin;
			AddExp(a, exp);
		}

		/// <summary>
		/// For example, 2 kills and maxMass 500 give 10+10+10 = 30 coins and 20+25 = 45 exp.
		/// </summary>
		static long Coin(Member m) { return 10 + m.kills * 5 + (long)m.maxMass / 50; }
		static long Exp(Member m) { return 20 + (long)m.maxMass / 20; }

		List<Member> Ranked(Room r)
		{
			List<int> teams = Teams(r);
			return r.members.Where(m => m.entered).OrderBy(m => teams.IndexOf(m.team)).ThenByDescending(m => m.Mass).ThenByDescending(m => m.maxMass).ToList();
		}

		GS2CVHModeReward VHReward(Room r, Member m)
		{
			return new GS2CVHModeReward { time = (int)(Now - m.startAt), killNum = m.kills, coin = Coin(m), exp = Exp(m), rank = Ranked(r).IndexOf(m) + 1 };
		}

		partial void TickRooms()
		{
			foreach (Room r in rooms.ToArray())
			{
				if (Now >= r.endAt) EndRound(r);
				else Tick(r, World.FrameMs / 1000f);
			}
		}

		void Tick(Room r, float dt)
		{
			foreach (Member m in r.members.Where(m => m.bot))
			{
				if (m.balls.Count == 0 && Now >= m.nextTurn) Spawn(r, m, m.homeX, m.homeY, m.startMass);
				// Rivals wander about their home, big ones less.
				int w = (int)(1300 / Math.Sqrt(m.startMass));
				if (Now >= m.nextTurn) { m.tx = m.homeX + rnd.Next(-w, w); m.ty = m.homeY + rnd.Next(-w, w); m.nextTurn = Now + 2 + rnd.NextDouble() * 2; }
			}
			float edge = RoomSize / 2f;
			foreach (Ball b in r.balls)
			{
				float dx = b.owner.tx - b.x, dy = b.owner.ty - b.y, d = (float)Math.Sqrt(dx * dx + dy * dy);
				// Speed is 4000/R units a second. For example, mass 100 gives R 30, so about 133
				// units a second, or 267 while skill 301 runs.
				float step = Math.Min(d, 4000f / b.R * (Now < b.owner.skillEnd && b.owner.equipId == 301 ? 2 : 1) * dt);
				if (d > 1) { b.x += dx / d * step; b.y += dy / d * step; }
				b.x = Math.Max(-edge + b.R, Math.Min(edge - b.R, b.x));
				b.y = Math.Max(-edge + b.R, Math.Min(edge - b.R, b.y));
			}
			foreach (Bullet u in r.bullets.Where(u => u.flying > 0)) { u.x += u.dx; u.y += u.dy; u.flying--; }
			foreach (Ball b in r.balls)
			{
				foreach (Food f in r.food.Values.Where(f => Near(b.x, b.y, f.x, f.y, b.R + 10)).ToList())
				{
					r.food.Remove(f.id);
					b.mass += 1;
					Add(r.eatenFood, b.id, f.id);
				}
				// Only resting bullets can be eaten, and only by balls with R > 20, that is, mass
				// above about 44.4.
				foreach (Bullet u in r.bullets.Where(u => u.flying == 0 && b.R > 20 && Near(b.x, b.y, u.x, u.y, b.R)).ToList())
				{
					r.bullets.Remove(u);
					b.mass += 10;
					Add(r.fedBalls, b.id, u.id);
				}
			}
			foreach (Trap t in r.traps)
				foreach (Bullet u in r.bullets.Where(u => Near(t.x, t.y, u.x, u.y, t.r)).ToList())
				{
					r.bullets.Remove(u);
					t.r += 2;
					Add(r.fedTraps, t.id, u.id);
					r.changedTraps.Add(t.id);
				}
			// Balls are checked heaviest first, and balls already eaten this frame are skipped. To
			// eat, a ball needs a radius over 1.15 times the other's (about 1.32 times the mass)
			// and must cover the other to within half its radius. Teammates and a 302 shield are
			// spared.
			foreach (Ball a in r.balls.OrderByDescending(b => b.mass).ToList())
			{
				if (!r.balls.Contains(a)) continue;
				foreach (Ball b in r.balls.Where(b => b.owner != a.owner && (a.owner.team < 0 || b.owner.team != a.owner.team) && a.R > b.R * 1.15f && Near(a.x, a.y, b.x, b.y, a.R - b.R * 0.5f)
					&& !(Now < b.owner.skillEnd && b.owner.equipId == 302)).ToList())
				{
					r.balls.Remove(b);
					b.owner.balls.Remove(b);
					a.mass += b.mass;
					Add(r.eatenBalls, a.id, b.id);
					if (b.owner.balls.Count == 0) Died(r, b.owner, a.owner, b.mass);
				}
			}
			FillFood(r);
			foreach (Member m in r.members) m.maxMass = Math.Max(m.maxMass, m.Mass);
			foreach (View v in r.Views.ToList()) SendFrame(r, v);
			// The deferred actions run after every view got this frame, so kill and death messages
			// follow the frame that removed the balls.
			foreach (Action act in r.after) act();
			r.after.Clear();
			r.eatenBalls.Clear();
			r.eatenFood.Clear();
			r.fedBalls.Clear();
			r.fedTraps.Clear();
			r.goneBalls.Clear();
			r.changedTraps.Clear();
		}

		static bool Near(float x1, float y1, float x2, float y2, float d)
		{
			return (x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2) < d * d;
		}

		static void Add(Dictionary<int, List<int>> map, int key, int id)
		{
			List<int> l;
			if (!map.TryGetValue(key, out l)) map[key] = l = new List<int>();
			l.Add(id);
		}

		/// <summary>A member lost its last ball: kill broadcasts, and the player learns it after this frame.</summary>
		void Died(Room r, Member victim, Member hunter, float mass)
		{
			hunter.kills++;
			if (victim.acc != null && hunter.acc != null && !victim.bot) AddEnemy(victim.acc, hunter.acc);
			// The mass kept for a reborn is at least StartMass.
			victim.deadMass = Math.Max(mass, StartMass);
			var k = new GS2CKillInfoBroadCast();
			k.killInfos.Add(new StKillInfo(victim.kills >= 2 ? 3 : hunter.kills > 1 ? 2 : 1, hunter.roleId, victim.roleId));
			r.after.Add(() => { foreach (View v in r.Views) v.s.Send(1003, 0, k); });
			if (r.type == GsRoom)
			{
				if (hunter.view != null) r.after.Add(() => hunter.view.s.Send(1005, 0, new GS2CPlayerKillNum { killNum = hunter.kills }));
				r.after.Add(() => { foreach (View v in r.Views) v.s.Send(1004, 0, KillNums(r)); });
			}
			if (victim.bot) { victim.nextTurn = Now + 3; return; }
			if (r.type == GsRoom) victim.lives--;
			var dead = new GS2CPlayerDead { eatPlayerNum = victim.kills, maxWeight = (int)victim.maxMass, killname = hunter.nick, exp = Exp(victim), coin = Coin(victim), rebornCount = victim.reborns };
			r.after.Add(() =>
			{
				foreach (View v in r.Views.Where(v => v.self == victim))
				{
					if (r.type == GsRoom && v == victim.view) v.s.Send(1201, 0, new GS2CVHModeLifeInfo { life = victim.lives });
					v.s.Send(108, 0, dead);
				}
				if (r.type == GsRoom && victim.lives <= 0) EndVH(r, victim);
			});
		}

		/// <summary>Challenge mode is over for a player: the reward comes at once and is granted.</summary>
		void EndVH(Room r, Member m)
		{
			GS2CVHModeReward w = VHReward(r, m);
			Grant(m.acc, w.coin, w.exp);
			AddBattleResult(m.acc, r.type, w.rank, (int)m.maxMass, m.kills);
			if (m.view != null) m.view.s.Send(1200, 0, w);
			m.lives = 0;
			Leave(r, m);
		}

		/// <summary>Time is up: results (challenge mode: the reward) to each player, the end to watchers; the lobby starts again.</summary>
		void EndRound(Room r)
		{
			List<Member> ranked = Ranked(r);
			var end = new GS2CGameEnd();
			foreach (Member m in ranked)
			{
				end.ranks.Add(EndInfo(r, ranked, m));
				end.teamname.Add(TeamName(m));
				end.sex.Add(m.acc == null ? 0 : m.acc.role.sex);
				end.cosDiyPicList.Add(m.acc == null ? "" : m.acc.role.cosDiyPicId);
			}
			foreach (Member m in r.members.Where(m => !m.bot && !m.left && m.entered).ToList())
			{
				if (r.type == GsRoom) { EndVH(r, m); continue; }
				Grant(m.acc, Coin(m), Exp(m));
				int place = Place(r, ranked, m);
				AddBattleResult(m.acc, r.type, place, (int)m.maxMass, m.kills);
				// Place 1 gives 11 points.
				AddJifen(m.acc, 12 - place);
				m.acc.roundEnded = true;
				if (m.view == null) continue;
				var mine = new GS2CGameEnd { roleRank = EndInfo(r, ranked, m), my = m.acc.role.sex, myteamname = TeamName(m), cosDiyPicId = m.acc.role.cosDiyPicId, ranks = end.ranks, sex = end.sex, teamname = end.teamname, cosDiyPicList = end.cosDiyPicList };
				m.view.s.Send(107, 0, mine);
			}
			foreach (View v in r.watchers) v.s.Send(107, 0, new GS2CGameEnd { roleRank = EndInfo(r, ranked, v.self), myteamname = TeamName(v.self), ranks = end.ranks, sex = end.sex, teamname = end.teamname, cosDiyPicList = end.cosDiyPicList });
			rooms.Remove(r);
			if (r.lobby) NewLobby();
		}

		/// <summary>The place in the results; in team battle the team's place.</summary>
		static int Place(Room r, List<Member> ranked, Member m)
		{
			return m.team < 0 ? ranked.IndexOf(m) + 1 : Teams(r).IndexOf(m.team) + 1;
		}

		static StBattleEndInfo EndInfo(Room r, List<Member> ranked, Member m)
		{
			return new StBattleEndInfo(Place(r, ranked, m), m.roleId, m.nick, (int)m.maxMass, m.kills, Exp(m), Coin(m), m.picId);
		}

		/// <summary>One frame for one view: everything in the (small) room is in view; ids the client has are only changed.</summary>
		void SendFrame(Room r, View v)
		{
			var f = new GS2CFrameInfoPush();
			foreach (var e in r.fedTraps)
			{
				if (v.traps.Contains(e.Key)) f.feedTraps.Add(new StHuntPlayer(e.Key, e.Value));
				else f.disappearBullets.AddRange(e.Value);
			}
			foreach (Trap t in r.traps)
				if (v.traps.Add(t.id) || r.changedTraps.Contains(t.id)) f.newTraps.Add(new StTrap(t.id, (short)t.x, (short)t.y, (short)t.r));
			foreach (var e in r.eatenBalls)
			{
				List<int> ids = e.Value.Where(v.balls.Remove).ToList();
				if (ids.Count > 0) f.hunterBalls.Add(new StHuntPlayer(e.Key, ids));
			}
			foreach (int id in r.goneBalls) if (v.balls.Remove(id)) f.disappearBalls.Add(id);
			foreach (Ball b in r.balls)
			{
				if (v.balls.Add(b.id)) f.inViewNewBall.Add(new StNewBall(b.id, b.owner.roleId, (short)b.x, (short)b.y, (short)b.R));
				else f.changeBall.Add(new StChangeBall(b.id, (short)b.x, (short)b.y, (short)b.R));
			}
			foreach (var e in r.eatenFood)
			{
				List<int> ids = e.Value.Where(v.food.Remove).ToList();
				if (ids.Count > 0) f.hunterFoods.Add(new StHuntPlayer(e.Key, ids));
			}
			foreach (Food fd in r.food.Values) if (v.food.Add(fd.id)) f.food.Add(new StFood(fd.id, fd.x, fd.y));
			foreach (Bullet u in r.bullets) f.inViewNewBullet.Add(new StBullet(u.id, (short)u.x, (short)u.y));
			foreach (var e in r.fedBalls) f.feedBalls.Add(new StHuntPlayer(e.Key, e.Value));
			foreach (Member m in r.members.Where(m => Now < m.skillEnd))
				foreach (Ball b in m.balls) f.skillInfos.Add(new StSkillInfo(b.id, m.equipId, 1));
			if (r.type == TzRoom)
			{
				// The team sizes come first: the client names the rank rows from them.
				var t = new GS2CTeamInfoList();
				foreach (int id in Teams(r)) t.teamInfo.Add(new StGameRankInfo(id, TeamMass(r, id)));
				v.s.Send(109, 0, t);
				f.ranks.AddRange(t.teamInfo.Where(x => x.size > 0).Select(x => (long)x.id));
				if (v.self.balls.Count > 0)
					foreach (Member m in r.members.Where(m => m != v.self && m.team >= 0 && m.team == v.self.team && m.balls.Count > 0)) f.teamPos.Add(new StAngle(m.roleId, Angle(v.self, m)));
			}
			else foreach (Member m in r.members.Where(m => m.balls.Count > 0).OrderByDescending(m => m.Mass).Take(10)) f.ranks.Add(m.roleId);
			f.weight = (int)v.self.Mass;
			v.s.Send(102, 0, f);
		}
	}

	public partial class Account
	{
		/// <summary>A challenge-mode reward not fetched yet (the player left the round).</summary>
		public GS2CVHModeReward pendingVH;
		/// <summary>A round's season points, pushed as a role refresh when the player is back on the login server.</summary>
		public bool roundEnded;
	}
}

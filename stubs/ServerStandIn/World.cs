// Stand-in for the game server: the in-memory state and the dispatch of each request to its handler.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ServerStandIn
{
	/// <summary>
	/// All state, guarded by locking the World. A handler is a method `void On(Session, C2GSX)` in one of the
	/// partial files; a request without one gets SYSTEM_ERROR.
	/// </summary>
	public partial class World
	{
		public const int FrameMs = 100;
		public StandInServer server;
		public readonly List<Account> accounts = new List<Account>();
		static Dictionary<Type, MethodInfo> handlers;
		long nextRoleId = 10001;

		public World()
		{
			SeedInfo();
			SeedStore();
			SeedSocial();
			SeedTeam();
			SeedBattle();
		}

		public void Handle(Session s, IRemoteSender req)
		{
			if (handlers == null)
			{
				var map = new Dictionary<Type, MethodInfo>();
				foreach (MethodInfo m in typeof(World).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					ParameterInfo[] p = m.GetParameters();
					if (m.Name == "On" && p.Length == 2 && p[0].ParameterType == typeof(Session)) map[p[1].ParameterType] = m;
				}
				handlers = map;
			}
			MethodInfo h;
			if (handlers.TryGetValue(req.GetType(), out h)) h.Invoke(this, new object[] { s, req });
			else Reply(s, req, ErrorCode.SYSTEM_ERROR, null);
		}

		/// <summary>Answers a request with the reply its msgId names (an empty one when data is null).</summary>
		public void Reply(Session s, IRemoteSender req, int errorCode, IRemoteStruct data)
		{
			s.Send(req.msgId, errorCode, data ?? RemoteDecoders.messageDic[req.msgId].CreateMsgData());
		}

		/// <summary>A push to the player's session, if the player is online.</summary>
		public void Push(Account a, int msgId, IRemoteStruct data)
		{
			if (a != null && a.session != null) a.session.Send(msgId, 0, data ?? RemoteDecoders.messageDic[msgId].CreateMsgData());
		}

		public Account ByRole(long roleId)
		{
			return accounts.Find(a => a.role != null && a.role.roleid == roleId);
		}

		public long NewRoleId()
		{
			return nextRoleId++;
		}

		internal void Left(Session s)
		{
			if (s.account != null && s.account.session == s) s.account.session = null;
		}

		/// <summary>One server frame (every FrameMs): the battle rooms move on.</summary>
		public void Tick()
		{
			TickRooms();
		}

		partial void TickRooms();
		partial void SeedInfo();
		partial void SeedStore();
		partial void SeedSocial();
		partial void SeedTeam();
		partial void SeedBattle();
	}

	/// <summary>A player's account and role as the server keeps them.</summary>
	public partial class Account
	{
		public string devId = "", accountId = "", password = "";
		public StRole role;
		/// <summary>The state int sent after every reply: one bit per ClientSocketState.gm_player_*_update flag.</summary>
		public int state;
		public Session session;
	}
}

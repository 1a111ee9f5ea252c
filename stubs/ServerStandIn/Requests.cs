// Stand-in for the game server: finds the request class of a message code among the game's own C2GS* classes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServerStandIn
{
	public static class Requests
	{
		static Dictionary<int, Type> byCode;

		public static IRemoteSender Create(int msgId)
		{
			if (byCode == null)
			{
				var map = new Dictionary<int, Type>();
				foreach (Type t in typeof(IRemoteSender).Assembly.GetTypes().Where(t => typeof(IRemoteSender).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
					map[((IRemoteSender)Activator.CreateInstance(t)).msgId] = t;
				byCode = map;
			}
			Type type;
			return byCode.TryGetValue(msgId, out type) ? (IRemoteSender)Activator.CreateInstance(type) : null;
		}
	}
}

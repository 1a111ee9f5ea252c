// Stand-in for the game server: one client connection, framed as the client's GameServerBase reads it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ServerStandIn
{
	public class Session
	{
		readonly StandInServer server;
		readonly TcpClient client;
		readonly NetworkStream stream;
		public readonly string ip;
		/// <summary>The account logged in on this connection, if any.</summary>
		public Account account;
		/// <summary>The address the client reported (it may come before the role exists).</summary>
		public string country = "", city = "";

		public Session(StandInServer server, TcpClient client)
		{
			this.server = server;
			this.client = client;
			stream = client.GetStream();
			ip = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
		}

		public void Run()
		{
			try
			{
				var head = new byte[8];
				while (ReadFull(head))
				{
					int msgId = PokeSockets.GameServerBase.ReadInt32(head, 0), len = PokeSockets.GameServerBase.ReadInt32(head, 4);
					var body = new byte[len];
					if (!ReadFull(body)) break;
					IRemoteSender req = Requests.Create(msgId);
					if (req == null) { Console.WriteLine("[server] unknown request " + msgId); continue; }
					BinaryProtocol.ReadStruct(new GBinaryReader(body), req);
					lock (server.world) server.world.Handle(this, req);
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException) { }
			Close();
			server.Closed(this);
		}

		bool ReadFull(byte[] b)
		{
			int got = 0;
			while (got < b.Length)
			{
				int n = stream.Read(b, got, b.Length - got);
				if (n <= 0) return false;
				got += n;
			}
			return true;
		}

		/// <summary>
		/// The whole frame of a reply, as GameServer decodes it: int32 msgId | int32 length | int32 bigFlag |
		/// int32 sizeCode | int32 MsgId | int32 ErrorCode | struct | int32 state (none after MsgId 29).
		/// </summary>
		static byte[] EncodeReply(int msgId, int errorCode, IRemoteStruct data, int state)
		{
			var st = new MemoryStream();
			BinaryProtocol.WriteStruct(st, data);
			var frame = new MemoryStream();
			foreach (int v in new[] { msgId, 16 + (int)st.Length + (msgId != 29 ? 4 : 0), 0, 8 + (int)st.Length, msgId, errorCode }) WriteInt(frame, v);
			st.WriteTo(frame);
			if (msgId != 29) WriteInt(frame, state);
			return frame.ToArray();
		}

		static void WriteInt(Stream s, int v)
		{
			for (int shift = 24; shift >= 0; shift -= 8) s.WriteByte((byte)(v >> shift));
		}

		/// <summary>Sends a reply or push with the player's state int (none after MsgId 29).</summary>
		public void Send(int msgId, int errorCode, IRemoteStruct data)
		{
			int state = account == null ? 0 : account.state;
			byte[] frame = EncodeReply(msgId, errorCode, data, state);
			try { lock (stream) stream.Write(frame, 0, frame.Length); }
			catch (Exception) { Close(); }
		}

		public void Close()
		{
			try { client.Close(); } catch (Exception) { }
		}
	}
}

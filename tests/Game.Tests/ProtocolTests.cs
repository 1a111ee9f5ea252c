/*
 * Checks BinaryProtocol by writing structs to bytes and reading them back. Checks how
 * PokeSockets.Socket splits a TCP stream into packets by connecting a Client to a plain
 * TcpListener and writing raw frames from the accepted end. While waiting for the client's events,
 * the tests run game frames by hand with PlayerLoop.RunFrame. The class is in the engine
 * collection with the other tests that use the in-process game.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using GameServerEvent = PokeSockets.GameServerEvent;

namespace Game.Tests
{
	/// <summary>The wire format both ways and the framing of PokeSockets over loopback.</summary>
	[Collection("engine")]
	public class ProtocolTests
	{
		class Client : PokeSockets.Socket
		{
			public readonly List<GameServerEvent> events = new List<GameServerEvent>();
			public readonly List<byte[]> bodies = new List<byte[]>();
			/// <summary>
			/// Records each event and, when it carries data, its body bytes; the tests read both
			/// lists under the same lock.
			/// </summary>
			public override void RegisterDecoder() { gameEventHanlder = (e, d) => { lock (events) { events.Add(e); if (d != null) bodies.Add((byte[])d); } }; }
		}

		static string Flat(object v)
		{
			// Turns a struct or list into text recursively, with each leaf as its type name and
			// value, so two structs compare equal only when every field has the same type and
			// value, in order.
			if (v is IRemoteStruct st) return "{" + string.Join(",", st.getFieldList.Select(Flat)) + "}";
			if (v is IList l) return "[" + string.Join(",", l.Cast<object>().Select(Flat)) + "]";
			return v.GetType().Name + ":" + v;
		}

		static T RoundTrip<T>(T st) where T : IRemoteStruct, new()
		{
			var ms = new MemoryStream();
			BinaryProtocol.WriteStruct(ms, st);
			var r = new GBinaryReader(ms.ToArray());
			var got = new T();
			BinaryProtocol.ReadStruct(r, got);
			// The reader must have consumed every written byte, so a field that is written but
			// never read fails here.
			Assert.Equal(r.buff.Length, r.position);
			Assert.Equal(Flat(st), Flat(got));
			return got;
		}

		[Fact]
		public void EveryTagSurvivesARoundTripBigEndian()
		{
			// The values reach past 32 bits and include empty strings, non-ASCII text,
			// int.MinValue, a negative short and an empty list.
			var end = new GS2CGameEnd
			{
				roleRank = new StBattleEndInfo(1, 1L << 40, "Zoë 小明", 300, 7, 5000000000L, -2, 9),
				my = -123456, myteamname = "", cosDiyPicId = "pic/1",
				ranks = new List<StBattleEndInfo> { new StBattleEndInfo(2, 3, "", 4, 5, 6, 7, 8), new StBattleEndInfo(3, -1, "b", 0, 0, 0, 0, 0) },
				teamname = new List<string> { "红队", "", "B" }, sex = new List<int> { 0, 1, int.MinValue }, cosDiyPicList = new List<string>()
			};
			GS2CGameEnd e = RoundTrip(end);
			Assert.Equal(5000000000L, e.roleRank.exp);
			Assert.Equal("Zoë 小明", e.roleRank.nickname);
			var frame = new GS2CFrameInfoPush { food = new List<StFood> { new StFood(1, -2, 32767) }, ranks = new List<long> { long.MaxValue, -5 }, disappearBalls = new List<int> { 4 }, weight = 77 };
			GS2CFrameInfoPush f = RoundTrip(frame);
			Assert.Equal((short)-2, f.food[0].x);
			var ms = new MemoryStream();
			BinaryProtocol.WriteStruct(ms, new StFood(0x01020304, -2, 0x0506));
			// Traced: 0x01020304 is written as four bytes, high byte first; -2 as FF FE; and
			// 0x0506 as 05 06. So StFood's fields are an int and two shorts, written big-endian.
			Assert.Equal(new byte[] { 1, 2, 3, 4, 0xFF, 0xFE, 5, 6 }, ms.ToArray());
			ms.SetLength(0);
			BinaryProtocol.WriteStruct(ms, new GS2CLoginBack { accountId = "é", ip = "" });
			// A string is written as a 4-byte big-endian byte count followed by its UTF-8 bytes: é
			// is the two bytes C3 A9, and the empty ip is a zero count alone.
			Assert.Equal(new byte[] { 0, 0, 0, 2, 0xC3, 0xA9, 0, 0, 0, 0 }, ms.ToArray());
		}

		static void Pump(Func<bool> until)
		{
			var sw = Stopwatch.StartNew();
			while (!until())
			{
				// Fails after 4 seconds of wall time; each pass runs one 0.02 s frame.
				Assert.True(sw.ElapsedMilliseconds < 4000, "timed out");
				PlayerLoop.RunFrame(0.02f);
				Thread.Sleep(5);
			}
		}

		static byte[] Frame(string text)
		{
			byte[] b = Encoding.UTF8.GetBytes(text);
			// A frame starts with the fixed bytes 0,0,0,9, then two zero bytes, then the body
			// length as two big-endian bytes, then the UTF-8 body; for "bye" the header ends 0, 3.
			return new byte[] { 0, 0, 0, 9, 0, 0, (byte)(b.Length >> 8), (byte)b.Length }.Concat(b).ToArray();
		}

		// A Client on a GameObject connected to a plain listener, whose accepted end (peer) the test writes to.
		sealed class Link : IDisposable
		{
			readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			readonly GameObject go = new GameObject("net");
			public readonly Client client;
			public readonly System.Net.Sockets.Socket peer;

			public Link()
			{
				listener.Start();
				client = go.AddComponent<Client>();
				// Port 0 lets the system pick a free port, and the listener's end point gives the
				// port it chose.
				Assert.True(client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, true));
				peer = listener.AcceptSocket();
				Pump(() => Has(GameServerEvent.GSConnected));
			}

			public bool Has(GameServerEvent e) { lock (client.events) return client.events.Contains(e); }
			public string[] Texts() { lock (client.events) return client.bodies.Select(b => Encoding.UTF8.GetString(b)).ToArray(); }
			/// <summary>
			/// Each piece is sent, given 60 ms to arrive and followed by one frame, so the client
			/// gets a chance to read it apart from the next piece.
			/// </summary>
			public void Put(byte[] b, int from, int len) { peer.Send(b, from, len, SocketFlags.None); Thread.Sleep(60); PlayerLoop.RunFrame(0.02f); }

			public void Dispose()
			{
				client.Close();
				peer.Dispose();
				listener.Stop();
				UnityEngine.Object.Destroy(go);
				// One more frame lets the destroy take effect before the next test starts.
				PlayerLoop.RunFrame(0);
			}
		}

		[Fact]
		public void BodySplitAcrossReadsIsJoined()
		{
			using (var l = new Link())
			{
				byte[] f = Frame("split über three reads");
				// The first 3 bytes end inside the 8-byte header, and the next 10 end 5 bytes into
				// the body, so no text may come out until the rest arrives.
				l.Put(f, 0, 3);
				l.Put(f, 3, 10);
				Assert.Empty(l.Texts());
				l.Put(f, 13, f.Length - 13);
				Pump(() => l.Texts().Length == 1);
				Assert.Equal("split über three reads", l.Texts()[0]);
			}
		}

		[Fact]
		public void PacketsInOneReadAreAllDelivered()
		{
			using (var l = new Link())
			{
				string text = new string('3', 300);
				byte[] third = Frame(text);
				// Two whole frames arrive together with the first 7 header bytes of the
				// 300-character frame. 300 needs the length bytes 1 and 44, and the 44 only comes
				// with the second send.
				byte[] all = Frame("first").Concat(Frame("second")).Concat(third.Take(7)).ToArray();
				l.Put(all, 0, all.Length);
				l.Put(third, 7, third.Length - 7);
				Pump(() => l.Texts().Length == 3);
				Assert.Equal(new[] { "first", "second", text }, l.Texts());
			}
		}

		[Fact]
		public void PushRightAfterAReplyIsReceived()
		{
			using (var l = new Link())
			{
				// The reply fills the pending receive; the push is already waiting when the client asks for more.
				l.peer.Send(Frame("reply"));
				// The pauses keep the two frames in separate sends instead of one that arrives as
				// a single read.
				Thread.Sleep(100);
				l.peer.Send(Frame("push"));
				Thread.Sleep(100);
				Pump(() => l.Texts().Length == 2);
				Assert.Equal(new[] { "reply", "push" }, l.Texts());
			}
		}

		[Fact]
		public void RefusedConnectFailsOnceAndRaisesNoDisconnect()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			// Stopping the listener closes the port, so the connect is refused.
			listener.Stop();
			var go = new GameObject("refused");
			Client client = go.AddComponent<Client>();
			client.Connect("127.0.0.1", port, true);
			Pump(() => { lock (client.events) return client.events.Contains(GameServerEvent.ConnectedFail); });
			// A few more frames give any late event time to show up; only AddModal and
			// ConnectedFail may have been raised.
			for (int i = 0; i < 5; i++) { Thread.Sleep(20); PlayerLoop.RunFrame(0.02f); }
			lock (client.events) Assert.Equal(new[] { GameServerEvent.AddModal, GameServerEvent.ConnectedFail }, client.events);
			client.Close();
			UnityEngine.Object.Destroy(go);
			PlayerLoop.RunFrame(0);
		}

		[Fact]
		public void RemoteCloseRaisesNoConnection()
		{
			using (var l = new Link())
			{
				l.peer.Send(Frame("bye"));
				// The body sent before the close must still be delivered; then the closed stream
				// must raise NoConnection and isConnected must turn false.
				l.peer.Shutdown(SocketShutdown.Both);
				l.peer.Close();
				Pump(() => l.Has(GameServerEvent.NoConnection));
				Assert.Equal(new[] { "bye" }, l.Texts());
				Assert.False(l.client.isConnected);
			}
		}
	}
}

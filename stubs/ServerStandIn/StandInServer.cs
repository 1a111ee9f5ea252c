// Stand-in for the game server: listens on 127.0.0.1, one Session a connection, and answers the IP lookup over HTTP.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ServerStandIn
{
	public class StandInServer
	{
		public readonly World world = new World();
		public int Port { get; private set; }
		public int HttpPort { get; private set; }
		TcpListener listener, http;
		readonly List<Session> sessions = new List<Session>();
		Timer ticker;
		volatile bool running;

		/// <summary>Starts both listeners on loopback; port 0 takes any free port. Returns the game port.</summary>
		public int Start(int port = 0)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			http = new TcpListener(IPAddress.Loopback, 0);
			http.Start();
			HttpPort = ((IPEndPoint)http.LocalEndpoint).Port;
			world.server = this;
			running = true;
			new Thread(AcceptLoop) { IsBackground = true }.Start();
			new Thread(HttpLoop) { IsBackground = true }.Start();
			// The timer runs on a pool thread. The timer and each Session lock world, so the world
			// is changed by one thread at a time.
			ticker = new Timer(_ => { lock (world) world.Tick(); }, null, World.FrameMs, World.FrameMs);
			return Port;
		}

		public void Stop()
		{
			running = false;
			ticker?.Dispose();
			listener?.Stop();
			http?.Stop();
			lock (sessions) { foreach (var s in sessions.ToArray()) s.Close(); sessions.Clear(); }
		}

		void AcceptLoop()
		{
			while (running)
			{
				TcpClient c;
				// Stop makes a blocked AcceptTcpClient throw, which ends the loop.
				try { c = listener.AcceptTcpClient(); } catch { return; }
				var s = new Session(this, c);
				lock (sessions) sessions.Add(s);
				new Thread(s.Run) { IsBackground = true }.Start();
			}
		}

		internal void Closed(Session s)
		{
			lock (sessions) sessions.Remove(s);
			lock (world) world.Left(s);
		}

		// The IP lookup: GET ...getIpInfo.php?ip=a.b.c.d -> {"code":0,"data":{"country_id":..,"city":..}}
		void HttpLoop()
		{
			while (running)
			{
				TcpClient c;
				try { c = http.AcceptTcpClient(); } catch { return; }
				try
				{
					using (c)
					{
						var st = c.GetStream();
						var buf = new byte[8192];
						int n = st.Read(buf, 0, buf.Length);
						string req = Encoding.ASCII.GetString(buf, 0, n);
						string line = req.Split('\n')[0];
						int q = line.IndexOf("getIpInfo.php?ip=", StringComparison.Ordinal);
						byte[] b = new byte[0];
						if (q >= 0)
						{
							string ip = line.Substring(q + 17).Split(' ', '&')[0];
							string[] place = IpTable.Lookup(ip);
							b = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"ip\":\"" + ip + "\",\"country_id\":\"" + place[0] + "\",\"city\":\"" + place[1] + "\"}}");
						}
						string head = (q >= 0 ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: application/json\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n";
						st.Write(Encoding.ASCII.GetBytes(head));
						st.Write(b);
					}
				}
				catch (Exception) { }
			}
		}
	}
}

// Stand-in for the IP lookup web service: a small table of address ranges.
using System.Net;

namespace ServerStandIn
{
	public static class IpTable
	{
		// first address, last address, country id, city
		static readonly string[][] ranges = {
			new[] { "127.0.0.0", "127.255.255.255", "CN", "Loopback" },
			new[] { "10.0.0.0", "10.255.255.255", "CN", "Intranet" },
			new[] { "192.168.0.0", "192.168.255.255", "CN", "Home" },
		};

		public static string[] Lookup(string ip)
		{
			IPAddress a;
			if (IPAddress.TryParse(ip, out a) && a.GetAddressBytes().Length == 4)
			{
				uint v = ToInt(a);
				foreach (var r in ranges)
					if (v >= ToInt(IPAddress.Parse(r[0])) && v <= ToInt(IPAddress.Parse(r[1]))) return new[] { r[2], r[3] };
			}
			return new[] { "XX", "Unknown" };
		}

		static uint ToInt(IPAddress a)
		{
			byte[] b = a.GetAddressBytes();
			return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
		}
	}
}

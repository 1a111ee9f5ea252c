// Stands in for UnityEngine.WWW: HTTP through HttpClient; outside hosts go to WEB_HOST (host:port on loopback) or fail as unreachable.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		volatile bool finished;
		public string url { get; private set; }
		public string error { get; private set; }
		public byte[] bytes { get; private set; } = new byte[0];
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		public bool isDone { get { return finished; } }

		public WWW(string url)
		{
			this.url = url;
			Task.Run(async () =>
			{
				try
				{
					Uri target = Redirect(url);
					using (HttpResponseMessage r = await client.GetAsync(target))
					{
						bytes = await r.Content.ReadAsByteArrayAsync();
						if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
					}
				}
				catch (Exception ex) { error = ex is TaskCanceledException ? "Request timeout" : ex.InnerException?.Message ?? ex.Message; }
				finished = true;
			});
		}

		static Uri Redirect(string url)
		{
			Uri u = new Uri(url);
			string host = Environment.GetEnvironmentVariable("WEB_HOST");
			if (u.IsLoopback) return u;
			if (string.IsNullOrEmpty(host)) throw new HttpRequestException("Cannot resolve destination host");
			// Unlike Unity's WWW, an https address is fetched over plain http here, keeping only
			// its path and query.
			return new Uri("http://" + host + u.PathAndQuery);
		}

		public void Dispose() { }
	}

	public sealed class WWWForm { }
}

// Stands in for the Umeng analytics plug-in: a service that is not rebuilt; it records nothing.
namespace Umeng
{
	public static class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { }
		public static void SetLogEnabled(bool value) { }
	}
}

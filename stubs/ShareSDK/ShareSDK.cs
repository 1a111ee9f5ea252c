// Stands in for the ShareSDK plug-in: a service that is not rebuilt; it prints what it is asked to share and reports no result.
using System.Collections;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
	public enum PlatformType { SinaWeibo, WeChat, WeChatMoments, QZone, QQ }
	public enum ContentType { Image }
	public enum ResponseState { Success, Fail }
	public enum MenuArrowDirection { Up }

	public delegate void ShareResultEvent(ResponseState state, PlatformType type, Hashtable shareInfo, Hashtable error, bool end);

	public static class ShareSDK
	{
		public static void setCallbackObjectName(string objectName) { }
		public static void open(string appKey) { }
		public static void setPlatformConfig(PlatformType type, Hashtable config) { }

		public static void showShareMenu(ArrayList platforms, Hashtable content, int x, int y, MenuArrowDirection direction, ShareResultEvent resultHandler)
		{
			Debug.Log("ShareSDK share: " + content["title"] + " " + content["url"]);
		}
	}
}

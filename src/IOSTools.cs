/*
 * Wraps native functions that are linked into the iOS build. Each public method calls its native
 * counterpart unless the app is running in the macOS editor, where the getters return an empty
 * string and the actions do nothing.
 */
using System.Runtime.InteropServices;
using LitJson;
using UnityEngine;


public class IOSTools  {
	[DllImport ("__Internal")] 
	private static extern string _getDeviceId();
	
	[DllImport ("__Internal")] 
	private static extern string _getIDFA();
	
	[DllImport ("__Internal")] 
	private static extern void _openBrowser(string url);
	
	
	[DllImport ("__Internal")] 
	private static extern void _copyTextToClipboard(string copytext);
	
	[DllImport ("__Internal")] 
	private static extern void _LocalPhoto(string appId, string bucket, string sign, string fileId);
		
	
    public static string getOpenUDID(){
		// The guard tests only for the macOS editor, so on every other platform the native entry
		// point is called and must exist.
		if(Application.platform != RuntimePlatform.OSXEditor) {
			return _getDeviceId();
		}
		return string.Empty;
	}
	
	public static string getIDFA(){
		if(Application.platform != RuntimePlatform.OSXEditor) {
			return _getIDFA();
		}
		return string.Empty;
	}
	
	public static void openBrowser(string url) {
		if(Application.platform != RuntimePlatform.OSXEditor) {
			_openBrowser(url);
		}
	}
	
	public static void copyTextToClipboard(string copytext) {
		if(Application.platform != RuntimePlatform.OSXEditor) {
			_copyTextToClipboard(copytext);
		}
	}
	
	public static void localPhoto(string appId, string bucket, string sign, string fileId) {
		if (Application.platform != RuntimePlatform.OSXEditor) {
			_LocalPhoto(appId, bucket, sign, fileId);
		}
	}
}

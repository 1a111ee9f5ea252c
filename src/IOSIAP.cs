/*
 * Bridges to store-purchase functions linked into the native player through "__Internal". The
 * public wrappers forward to those calls everywhere except the macOS editor. The two private
 * string handlers turn native results into facade notifications.
 */
using UnityEngine;
using System.Runtime.InteropServices;


public class IOSIAP : MonoBehaviour {
	[DllImport ("__Internal")]
	private static extern void TestMsg();
	
	[DllImport ("__Internal")]
	private static extern void TestSendString(string s);
	
	[DllImport ("__Internal")]
	private static extern void TestGetString();

	[DllImport ("__Internal")]
	private static extern void InitIAPManager();
	
	[DllImport ("__Internal")]
	private static extern bool IsProductAvailable();
	
	[DllImport ("__Internal")]
	private static extern void RequstProductInfo(string s);
	
	[DllImport ("__Internal")]
	private static extern void BuyProduct(string s);
	
	[DllImport ("__Internal")]
	private static extern void TranscationSuccess(string s);

	/// <summary>
	/// Each wrapper makes the native call on any platform other than the macOS editor.
	/// </summary>
	public static void initIAPManager(){
		if( Application.platform != RuntimePlatform.OSXEditor ){
			InitIAPManager();
		}
	}
	
	public static void buyProduct(string id){
		if( Application.platform != RuntimePlatform.OSXEditor ){
			BuyProduct(id);
		}
	}
	
	public static void transcationSuccess(string s){
		if( Application.platform != RuntimePlatform.OSXEditor ){
			TranscationSuccess(s);
		}
	}
	
	private void ProvideContent(string s){
			Debug.Log("[MsgFrom ios]proivideContent YOOOOOOO: " + s);
			// The string is split twice, so the array sent with IOS_IAP_VERIFY_ORDER_ASK and the
			// one kept in Common.ios_data_list are separate arrays. For example, "a,b" gives
			// {"a","b"}.
			string[] ios_data = s.Split(',');
			Common.ios_data_list = s.Split(',');

			Common.facade.SendNotification( PayMentNote.IOS_IAP_VERIFY_ORDER_ASK,ios_data);
	}
	
	/// <summary>
	/// The string is ignored. The failure notice makes ChoosePayWay hide its network modal.
	/// </summary>
	private void BuyFinish(string s){
		Common.facade.SendNotification(PayMentNote.IOS_IAP_FAIL);
	}
}

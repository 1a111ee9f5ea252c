 /*
  * Starts the client from one GameObject. Awake wires the shared manager references in Common from
  * components on this object and starts the facade and its models. It then resets the session
  * flags, starts analytics on Android, copies the default host and port into lastIP and lastPort,
  * shows the preload window and starts preloading. The purchase callbacks only store their data
  * and set a flag. Update forwards that data as a facade notification on a later frame and then
  * clears both the flag and the data.
  */
 using System;
using System.Collections.Generic;
using UnityEngine;
using WelteVex;
using cn.sharesdk.unity3d;


public class GameInit : MonoBehaviour{
	
	void Awake(){
		Common.ui = GetComponent<UIManager> ();
		Common.res = GetComponent<AssetsManager> ();
		Common.gServer = GetComponent<GameServer> ();
		Common.audio = GetComponent<AudioManager> ();
		
		Common.ipInfo = GetComponent<GetIPInfo> ();
		Common.shareTools = GetComponent<ShareTools> ();
		Common.imgDownload = AsyncImageDownload.CreateSingleton(gameObject);
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep; // 阻止屏幕锁定
		
		// Only AudioManager is added when it is missing; the other managers must already be
		// components on this GameObject, or their Common fields stay null.
		if (Common.audio == null) {
			Common.audio = gameObject.AddComponent<AudioManager>();
		}
		
#region 初始化MVC框架
		Common.facade = AppFacade.Instance ();
		// Windows such as NavigationWin and HornInfoItem fetch models with RetrieveModel in their
		// own Awake, so registration must happen before those windows are created.
		Common.facade.RegisterModels ();
#endregion
		
		Common.IsAutoReconnect = false;
		Common.IsInPayment = false;
		Common.isCreateRole = false;
		Common.isLoginSucc = false;
		Application.targetFrameRate = 60;
		string channelId; 
		
		//TalkingDataGA
		AndroidJavaClass jc = new AndroidJavaClass ("com.tendcloud.tenddata.TalkingDataGA");
		AndroidJavaClass jc1 = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc1.GetStatic<AndroidJavaObject> ("currentActivity");
		jc.CallStatic ("init", jo, "YOUR_TALKINGDATA_APP_ID", "");
		jc.SetStatic<int> ("sPlatformType", 2);
		string td_deviceId = jc.CallStatic<string> ("getDeviceId", jo);
		Common.devId = td_deviceId;
		channelId = "android";
		Umeng.Analytics.StartWithAppKeyAndChannelId ("YOUR_UMENG_APP_KEY", channelId);
		Umeng.Analytics.SetLogEnabled (false);
		
		
		// Battle test mode replaces the device id with a time-based value and lowers the frame cap
		// from 60 to 20.
		if(Common.res.isBattleTest) {
			Common.devId = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970)).TotalSeconds).ToString();
			Application.targetFrameRate = 20;
		}
		
		// 初始化战斗背景图片宽度切换
		if (PlayerPrefs.HasKey("battleCircle")) {
			Common.isShowBattleCircle = PlayerPrefs.GetInt("battleCircle");
		}
		
		Common.lastIP = Common.host;
		Common.lastPort = Common.port;
		GameManager.Instance();
		
		// The preload window is shown before preloading starts.
		Common.ui.ShowPreLoadWin();
		Common.res.StartPreLoad();
		
	}
	
#region 充值回调方法
	private bool isListUpdate = false;
	List<WPPayment.IAPProductListing> mlistings;
	
	void onListingInfoBack(List<WPPayment.IAPProductListing> listings)
	{
		mlistings = listings;
		isListUpdate = true;
	}
	
	
	private bool isReceiptsUpdate = false;
	List<string> mReceipts;

	void onUnFulfillReceiptBack(List<string> receipts)
	{
		// An empty receipt list is dropped, so no notification is sent for it.
		if(receipts.Count > 0) {
			mReceipts = receipts;
			isReceiptsUpdate = true;
		}
	}

	void onIAPErrorBack(Exception e)
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip", e.ToString());
	}
	void Update(){
		// The flag is cleared before the null check, and the list reference is dropped after
		// sending, so each batch is delivered once.
		if (isListUpdate) {
			isListUpdate = false;
			if(mlistings != null) {
				Common.facade.SendNotification("list_update_succ", mlistings);
				mlistings = null;
			}
		}
		
		if (isReceiptsUpdate) {
			isReceiptsUpdate = false;
			if(mReceipts != null) {
				Common.facade.SendNotification("unfull_fill_receipt_back", mReceipts);
				mReceipts = null;
			}
		}
	}
#endregion
}

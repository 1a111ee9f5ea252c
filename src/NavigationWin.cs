/*
 * Top navigation bar that shows the level, experience progress, coin and rmb counts and the
 * player's avatar. It also has buttons to buy currency, open the player's own profile and host a
 * chat window that slides in. Facade notifications drive it: role info redraws the bar and adds a
 * level-up popup when a level is supplied, share success requests share coins whose result appears
 * as a tip, and chat requests create the chat window or switch its tab. OnShow redraws from
 * InfoModel once a role is loaded, and OnHide tears down the chat window and clears the avatar
 * state.
 */
using System;
using Game.FrameWork.Interfaces;
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using System.Collections;


public class NavigationWin : GWindow , INoticeResponder
{
	public UILabel m_txt_lv;
	public UISlider m_lv_bar;
	
	public UILabel m_txt_coin;
	public UILabel m_txt_rmb;
	
	public GameObject m_btn_add_coin;
	public GameObject m_btn_add_rmb;
	
	public GameObject m_chat_panel;
	/// <summary>
	/// The chat window slides from x −890 to 0 over 0.1 seconds when it is first opened.
	/// </summary>
	private Vector3 vecChatOut = new Vector3(-890, 0, 0.0f);
	private Vector3 vecChatIn = new Vector3(0, 0, 0.0f);
	
	private InfoModel mInfoModel;
	private ChatModel mChatModel;
	
	public GameObject m_top_left;
	public GameObject m_top_right;
	
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar;
	public UITexture m_t_avatar_diy;
	
	
	public GameObject m_btn_info;
	/// <summary>
	/// This cost is compared with the player's rmb before asking, and it is also inserted into the
	/// confirmation text.
	/// </summary>
	private int buy_energy_cost = 20;
	private int lastHeadPicId = -2;
	/// <summary>
	/// This remembers the last custom avatar id that was downloaded, so repeated redraws with the
	/// same id skip the download; OnHide clears it.
	/// </summary>
	private string lastdiyPicId = string.Empty;
	
	private bool isSet = false;
	private GameObject chatwin;
	
	private IList<string> _noticeList = new string[]{
		"mv_role_info_succ",
		"mv_refresh_role_info_succ",
		"mv_buy_power_succ",
		"vv_share_succ",
		"mv_get_share_coin_succ",
		
		"vv_open_chat_win",
	};
	
	// Use this for initialization
	void Awake () {
		mInfoModel = (InfoModel)Common.facade.RetrieveModel ("InfoModel");
		mChatModel = (ChatModel)Common.facade.RetrieveModel ("ChatModel");
		
		UIEventListener.Get(m_btn_add_coin).onClick = onAddCoinClick;
		UIEventListener.Get(m_btn_add_rmb).onClick = onAddRmbClick;
		
		
		UIEventListener.Get (m_btn_info).onClick 	= onInfoClick;
	}
	
	void onInfoClick (GameObject go) {
		// The profile opens only once a role has been loaded, that is, when roleId is above 0.
		if(mInfoModel.selfRoleVO.roleId > 0) {		
			Hashtable ht = new Hashtable();	
			ht["roleId"] = mInfoModel.selfRoleVO.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht,true);
		}
	}
	
	/* 响应支付界面*/
	// 刷新能量购买界面
	void mAddEnergyClick (GameObject go) {
		// Too little rmb shows a tip and sends no request.
		if (mInfoModel.selfRoleVO.rmb < buy_energy_cost) {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
			return;
		}
		
		Alert.ShowAlert(callRmb, Lang.Get("m_buy_energy_tip", buy_energy_cost), false);
	}
	
	void callRmb(int isOk){
		// Only a result of 1 counts as confirmed; any other value does nothing.
		if (isOk == 1) {
			mInfoModel.DoBuyPowerAsk();
		}
	}
	
	void  onAddCoinClick (GameObject go) {
		Common.ui.OpenPopUpWindow("UI/Activity/BuyCoinPopWin",null, true);	
	}
	
	void  onAddRmbClick (GameObject go) {
		// When all three payment channels are off, the click does nothing.
		if(!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP) {
			return;
		}
		Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin",null, true);	
	}
	
	#region 账户角色相关消息监听
	// 收到角色信息消息
	void onRoleInfoSucc(int lv = 0) {
        // mv_refresh_role_info_succ passes the new level as lv, while mv_role_info_succ uses the
        // default 0, so only a refresh shows the level-up popup.
        if(lv != 0) {
			Common.ui.ShowTips("UI/Info/LVUpPop", lv);
        }

		m_txt_lv.text = Lang.Get("txt_lv_tip") + mInfoModel.selfRoleVO.lv;
		if(mInfoModel.selfRoleVO.maxExp != -1) {
			// Progress within the level: with baseExp 100, maxExp 300 and exp 150, the bar is
			// (150−100)/(300−100) = 0.25. A maxExp of −1 fills the bar.
			m_lv_bar.value = (mInfoModel.selfRoleVO.exp - mInfoModel.selfRoleVO.baseExp) * 1.0f / (mInfoModel.selfRoleVO.maxExp - mInfoModel.selfRoleVO.baseExp);
		}else{
			m_lv_bar.value = 1;
		}
		
		m_txt_coin.text = MyTools.NumFormat(mInfoModel.selfRoleVO.coin);
		m_txt_rmb.text = MyTools.NumFormat(mInfoModel.selfRoleVO.rmb);
		
		// A non-empty diyHeadId takes priority, and the system head icon is shown only when it is
		// empty.
		if(mInfoModel.selfRoleVO.diyHeadId != string.Empty){
			m_go_diy.SetActive(true);
			m_go_sys.SetActive(false);
			if(lastdiyPicId != mInfoModel.selfRoleVO.diyHeadId) {
				Common.imgDownload.SetAsyncImage(
						mInfoModel.selfRoleVO.diyHeadId, m_t_avatar_diy, 100);
				lastdiyPicId = mInfoModel.selfRoleVO.diyHeadId;
			}
		}else{
			m_go_diy.SetActive(false);
			m_go_sys.SetActive(true);
			if (lastHeadPicId != mInfoModel.selfRoleVO.headId) {
				// The icon loads asynchronously, and the texture is assigned and shown in the
				// callback.
				Common.res.GetHeadIconPicId(mInfoModel.selfRoleVO.headId,(UnityEngine.Object asset)=>{
					m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_avatar.gameObject.SetActive(true);
				});
			}
		}
	}
	
	
	public IList<string> NotificationList()
	{
        return _noticeList;
    }
	
	
	
	public void  NotifyHandler (INotification note) {
		
        switch (note.Type) {
            case "mv_role_info_succ": onRoleInfoSucc(); break;
            // For this case and the share coin case, note.Body must be a boxed int; unboxing a
            // null or other type throws.
            case "mv_refresh_role_info_succ": onRoleInfoSucc((int)note.Body); break;
            case "mv_buy_power_succ": onPowerSucc(); break;
			
			case "vv_share_succ": onShareSucc(); break;
			case "mv_get_share_coin_succ": onGetShareCoinSucc((int)note.Body); break;
			
			case "vv_open_chat_win": onOpenChatWin(note.Body); break;
        }    
	}
	
	void onOpenChatWin(object eChatTab) {
		EChatTab type = EChatTab.world;
		if(eChatTab != null){
			// A null body falls back to the world tab.
			type = (EChatTab)(int)eChatTab;
		}
		openChatWin(type);
    }
	
	// 分享返回
	void onShareSucc() {
		// 去领分享金币
		mInfoModel.DoGetShareCoinAsk();
	}
	
	void onGetShareCoinSucc(int count) {
	    // A count of −1 shows a separate message that has no number.
	    if(count == -1) {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_succ_1"));
		} else {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_succ", count));
		}
	}
	
	// 购买成功
	void  onPowerSucc () {
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_buy_energy_succ"));
	}
	#endregion
	
	
	public override void OnShow(object data = null) {
		// The bar is redrawn and the power time requested only when a role is loaded.
		if (mInfoModel.selfRoleVO.roleId > 0) {
			onRoleInfoSucc();
			mInfoModel.DoGetPowerTimeAsk();
		}
		// This uses the same all-channels-off rule as onAddRmbClick, applied every time the window
		// is shown.
		if(!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP) {
			m_btn_add_rmb.SetActive(false);
		}else {
			m_btn_add_rmb.SetActive(true);
		}
	}
	
	public override void OnHide () {
		// The chat window gets its own OnHide before its objects under m_chat_panel are destroyed.
		if(chatwin != null) {
			chatwin.GetComponent<GWindow>().OnHide();
			chatwin = null;
			MyTools.DestroyChildren(m_chat_panel);
		}
		lastHeadPicId = -2;
		lastdiyPicId = string.Empty;
	}
	
	void setTop() {
		// Aspect ratios below 1.4 move both top corners to y 30. For example, 1024×768 gives 1.33
		// and moves them to 30, while 1920×1080 gives 1.78 and keeps them at 0.
		if((Screen.width * 1.0f / Screen.height) < 1.4) {
			m_top_left.transform.localPosition = new Vector3(m_top_left.transform.localPosition.x, 30, 0);
			m_top_right.transform.localPosition = new Vector3(m_top_right.transform.localPosition.x, 30, 0);
		}else {
			m_top_left.transform.localPosition = new Vector3(m_top_left.transform.localPosition.x, 0, 0);
			m_top_right.transform.localPosition = new Vector3(m_top_right.transform.localPosition.x, 0, 0);
		}
	}
	
	void openChatWin(EChatTab type)
	{	
		// The first request creates the window and slides it in. Later requests only broadcast
		// vv_open_chat_win_change with the tab, leaving the switch to whatever listens for it.
		if (chatwin == null) {
			chatwin = Common.res.AddChildLocal(m_chat_panel, "UI/Chat/ChatUIWin");
			TweenPosition tp = TweenPosition.Begin (chatwin, 0.1f, vecChatIn);
		    tp.from = vecChatOut;
			chatwin.GetComponent<GWindow>().OnShow(type);
		}else{
			Common.facade.SendNotification("vv_open_chat_win_change", type);
		}
	}
	
	void hideChatWin()
	{
		if (chatwin != null) {
			chatwin.GetComponent<GWindow>().OnHide();
			chatwin = null;
		}
		// The children are destroyed even when no chat window is recorded.
		MyTools.DestroyChildren(m_chat_panel);
	}
	
	void Update ()
	{
		// setTop runs once, on the first Update, so later screen size changes do not move the
		// corners.
		if (! isSet) {
			setTop ();
			isSet = true;
		}
	}
	
}

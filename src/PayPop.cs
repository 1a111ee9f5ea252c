/*
 * Popup that shows a payment page in a web view for the URL passed to OnShow, with
 * Common.IsInPayment set while it is open. A payment-success notice received in the meantime sets
 * a flag, which OnHide turns into a tip. OnHide also raises the no-connection notice if the game
 * server has disconnected. The web view is torn down on close, hide and destroy, and each path
 * nulls the field so the later ones skip it.
 */
using UnityEngine;
using System.Collections;
using WelteVex;

using Game.FrameWork.Interfaces;

public class PayPop : GWindow , INoticeResponder
{
	#region Inspector属性
	public GameObject m_btn_close;
	public GameObject web_layer;
	
	#endregion
	
	private WelteVex.WebView web;

	private WebViewObject webview;

	/// <summary>
	/// Reset on every show, so a success from an earlier session does not produce a tip.
	/// </summary>
	private bool isSucc;
	
	public PayPop(){}
	private void Awake () {
		UIEventListener.Get(m_btn_close.gameObject).onClick = onCloseClick;

	}

	private void onCloseClick(GameObject go){
		if (webview == null) {
		} else {
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}

		Common.ui.ClosePopUpWinByName("UI/Pay/PayPop");
	}

   public override void OnShow(object data)
	{
		Common.IsInPayment = true;
		isSucc = false;
		string url = data.ToString();

		float ratio = 1.0f;
		if( Screen.height != 640 ){
			ratio = Screen.height*1.0f/640;
		}
		webview = Common.res.AddChildLocal(web_layer, "UI/Common/WebViewObject").GetComponent<WebViewObject>();
		webview.Init();
		// The margins centre a 640x500 area scaled by screen height over 640. For example, on a
		// 1136x640 screen the ratio is 1, the horizontal margins are 248 and the vertical ones are
		// 70.
		webview.SetMargins((int)((Screen.width-640*ratio)/2),(int)((Screen.height-500*ratio)/2),(int)((Screen.width-640*ratio)/2),(int)((Screen.height-500*ratio)/2));
		webview.LoadURL(url);
		webview.SetVisibility(true);
	}
	
	public override void OnHide(){
		if (webview == null) {
		} else {
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}
		Common.IsInPayment = false;
		if (isSucc) {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pay_succ_tip"));
			isSucc = false;
		}
		if (!Common.gServer.isConnected) {
			Common.facade.SendNotification(GameNote.GAME_NO_CONENTION);
		}
	}
	private void OnDestroy()
	{
		if (webview == null)
		{
		}
		else
		{
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}
	}
	#region INoticeResponder members
	public System.Collections.Generic.IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case PayMentNote.MV_PAY_SUCC:
			isSucc = true;
			break;
		}
	}
	#endregion
	
	private System.Collections.Generic.IList<string> _noticeList = new string[] {
		PayMentNote.MV_PAY_SUCC
	};
}

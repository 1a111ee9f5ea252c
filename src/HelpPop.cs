/*
 * Shows a help page in a native web view centred on screen. The view is created in OnShow, and it
 * is destroyed either when the user closes the window or when this object is destroyed.
 */
using UnityEngine;
using WelteVex;

public class HelpPop : GWindow
{

	public GameObject m_btn_close;
	public GameObject web_layer;
	private WebViewObject webview;

	private WebView web;
	
	void Awake()
	{
		UIEventListener.Get(m_btn_close.gameObject).onClick = onCloseClick;
		// Clicking the window's own background closes it as well.
		UIEventListener.Get(gameObject).onClick = onCloseClick;
		
	}
	
	void  onCloseClick (GameObject go) {
		if (webview != null) {
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}

	    Common.ui.ClosePopUpWinByName(this.winName);
	}


	public override void OnShow(object data)
	{

		string strUrl = Common.resTxtHost + "help.html?" + MyTools.GMT();


		float scale = 1;
		//这样计算是因为缩放没有width，所以转换一下 宽刚好是高的0.8
		if (Screen.height != 640){
			// The box is 580 by 400 at a screen height of 640 and scales with height. At 1920×1080
			// the scale is 1.6875 and the box is 978.75×675, so each side margin is
			// (1920−978.75)/2, which truncates to 470, and the top and bottom margins are 202.
			scale = (Screen.height * 1.0f) / 640;
		}

		webview = Common.res.AddChildLocal(web_layer,"UI/Common/WebViewObject").GetComponent<WebViewObject>();

		webview.Init();
		webview.SetMargins((int)((Screen.width - 580 * scale)/2),(int)((Screen.height - 400 * scale)/2),(int)((Screen.width - 580 * scale)/2),(int)((Screen.height - 400 * scale)/2));
		webview.LoadURL(strUrl);
		webview.SetVisibility(true);

  	}

    public override void OnHide()
	{
    }
	private void OnDestroy() 
	{
		if (webview != null) {
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}
	}
}

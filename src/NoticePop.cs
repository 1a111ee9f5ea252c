/*
 * Shows a notice web page inside a popup and removes the web view when the popup is closed or
 * destroyed. OnShow builds the page address, creates a WebViewObject under web_layer and centres
 * it. A click on the close button or on the popup itself runs the same teardown, then asks
 * Common.ui to close NOTICE_POP.
 */
using UnityEngine;
using WelteVex;

public class NoticePop : GWindow
{
    public GameObject m_btn_close;
    public GameObject web_layer;

    WebViewObject webview;
    WebView web;

    public override void OnShow(object data)
    {
        ClientSocketState.noticeNewState = 1;
        string sUrl = "adnotice.html?"; 
	
        string webUrl = Common.resTxtHost + sUrl + MyTools.GMT().ToString();

        float s = 1.0f;
        // Scale factor against a 640-pixel-high layout. At 1080 pixels high, s is 1080 / 640 =
        // 1.6875.
        if (Screen.height != 640)
        {
            s = Screen.height / 640f;
        }

        webview = Common.res.AddChildLocal(web_layer, "UI/Common/WebViewObject").GetComponent<WebViewObject>();
        webview.Init(null);
        // Equal left/right and top/bottom margins centre a 580x400 area scaled by s. At 1920x1080,
        // s = 1.6875 gives horizontal margins (1920 - 978.75) / 2 = 470 and vertical margins (1080
        // - 675) / 2 = 202 after truncation.
        webview.SetMargins((int)((Screen.width - 580f * s) / 2), (int)((Screen.height - 400f * s) / 2), (int)((Screen.width - 580f * s) / 2), (int)((Screen.height - 400f * s) / 2));
        webview.LoadURL(webUrl);
        webview.SetVisibility(true);
    }

    void Awake()
    {
        UIEventListener.Get(m_btn_close.gameObject).onClick = onCloseClick;
        UIEventListener.Get(gameObject).onClick = onCloseClick;
        
    }

    void onCloseClick(GameObject go)
    {
        if(webview!=null)
        {
            webview.DestroyWeb();
            MyTools.Destroy(webview.gameObject);
            // Clearing the reference keeps OnDestroy from tearing the same web view down a second
            // time.
            webview = null;
        }
        Common.ui.ClosePopUpWinByName(UIWinName.NOTICE_POP);
    }

    public override void OnHide()
    {

    }

    void OnDestroy()
    {
        if (webview != null)
        {
            webview.DestroyWeb();
            MyTools.Destroy(webview.gameObject);
            webview = null;
        }
    }
}

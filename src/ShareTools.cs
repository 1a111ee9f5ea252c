/*
 * Configures the ShareSDK share service and opens its share menu. Start names the GameObject that
 * receives callbacks, opens the service with an app key, and sets per-platform settings for
 * WeChat, WeChat Moments, QZone and QQ. It adds Sina Weibo only when Common.isShowWeiBo is true.
 * ShareAPI builds the share content and shows the menu, and ShareResultHandler turns the outcome
 * into a notification or an error tip.
 */
using System;
using System.Collections;
using UnityEngine;
using cn.sharesdk.unity3d;
using WelteVex;

public class ShareTools : MonoBehaviour
{
    void Start()
    {
        // Share results are delivered to the GameObject named GMain, which is why the menu is
        // given ResultHandler as well.
        ShareSDK.setCallbackObjectName("GMain");

        ShareSDK.open("YOUR_SHARESDK_APP_KEY");

        if (Common.isShowWeiBo)
        {
            //新浪开放平台
            Hashtable sinaConf = new Hashtable();
            sinaConf.Add("app_key", "YOUR_WEIBO_APP_KEY");
            sinaConf.Add("app_secret", "YOUR_WEIBO_APP_SECRET");
            sinaConf.Add("redirect_uri", "http://game.example/");
            ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.SinaWeibo, sinaConf);
        }

        //微信好友
        Hashtable wechatConf = new Hashtable();
        wechatConf.Add("app_id", "YOUR_WECHAT_APP_ID");

        // The same WeChat settings table serves both WeChat and WeChat Moments.
        ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.WeChat, wechatConf);
        //微信朋友圈
        ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.WeChatMoments, wechatConf);

        //QQ空间
        Hashtable tencentConf = new Hashtable();
        tencentConf.Add("app_id", "YOUR_QQ_APP_ID");
        tencentConf.Add("app_key", "YOUR_QQ_APP_KEY");
        ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.QZone, tencentConf);

        //QQ好友
        Hashtable qqConf = new Hashtable();
        qqConf.Add("app_id", "YOUR_QQ_APP_ID");
        ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.QQ, qqConf);

    }

    public void ShareAPI(string contentdesc, string webSite = "")
    {
        // While Common.isAppAuditing is set, sharing is refused with a tip and no menu is shown.
        if (Common.isAppAuditing)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_app_auditing_tip"));
            return;
        }

        // A non-empty webSite is remembered in Common.webSite. An empty one falls back to the last
        // remembered value, so a call with only contentdesc reuses the address from the previous
        // share.
        if (webSite != string.Empty)
        {
            Common.webSite = webSite;
        }
        else if (webSite == string.Empty)
        {
            webSite = Common.webSite;
        }

        WPTool.isWchatShareSucc = false;

        Hashtable content = new Hashtable();
       
        content["content"] = contentdesc;
        content["image"] = "http://static.game.example/share/share78.png";
        content["title"] = contentdesc;
        content["description"] = "";
        content["url"] = webSite;
        // The content type goes in as the numeric value of ContentType.Image, written as a string.
        content["type"] = Convert.ToString((int)cn.sharesdk.unity3d.ContentType.Image);
        content["siteUrl"] = webSite;
        content["site"] = "chihuo";



        ShareResultEvent ResultHandler = new ShareResultEvent(ShareResultHandler);

        ShareSDK.showShareMenu(null, content, 100, 100, MenuArrowDirection.Up, ResultHandler);
    }

    void ShareResultHandler(ResponseState state, cn.sharesdk.unity3d.PlatformType type, Hashtable shareInfo, Hashtable error, bool end)
    {
        // Only Success and Fail are handled; any other state does nothing.
        if (state == ResponseState.Success)
        {
            Common.facade.SendNotification("vv_share_succ");
        }
        else if (state == ResponseState.Fail)
        {

            // An error_code equal to the empty string selects the m_share_err_tip text. Any other
            // value, including a missing key that reads as null, selects m_share_err_tip_none.
            // Both texts receive error_msg as their argument.
            if (object.Equals(error["error_code"], string.Empty))
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_err_tip", error["error_msg"]));
            }
            else
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_err_tip_none", error["error_msg"]));
            }
        }
    }
}

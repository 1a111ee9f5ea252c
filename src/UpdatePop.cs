/*
 * Shows an update prompt whose text and single visible button come from a Hashtable, and reports
 * the player's choice through a callback. ShowUpdatePop packs the callback, text and mode into
 * that table and asks Common.ui to open UPDATE_POP. OnShow reads the table back, and either button
 * calls the callback with 1 or 0 before closing the popup by winName. OnHide clears the callback
 * and text.
 */
using System.Collections;
using UnityEngine;

public class UpdatePop : GWindow
{
    public UILabel m_txt_content;
    public GameObject m_btn_ok;
    public GameObject m_btn_cancel;
    public GameObject m_btn_notice;

    public delegate void UpdateResultHandler(int isOk);

    private string txt_content = string.Empty;

    private UpdateResultHandler callBack;

    void Awake()
    {
        UIEventListener.Get(m_btn_ok).onClick = onOkClick;
        UIEventListener.Get(m_btn_cancel).onClick = onCancelClick;
        UIEventListener.Get(m_btn_notice).onClick = onNoticelClick;
    }

    void onNoticelClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow(UIWinName.NOTICE_POP,null, true);
    }

    void onCancelClick(GameObject go)
    {
        if (callBack != null)
        {
            // 0 reports cancel; onOkClick reports 1.
            callBack(0);
        }

        Common.ui.ClosePopUpWinByName(winName);
    }

    void onOkClick(GameObject go)
    {
        if (callBack != null)
        {
            callBack(1);
        }

        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnHide()
    {
        callBack = null;

        txt_content = string.Empty;
        m_txt_content.text = string.Empty;
    }

    public static void ShowUpdatePop(UpdateResultHandler callBack, string txt_content, int isShowUpdate)
    {
        Hashtable data = new Hashtable();
        data.Add("callBack", callBack);
        data.Add("txt_content", txt_content);
        data.Add("isShowUpdate",isShowUpdate);
        Common.ui.OpenPopUpWindow(UIWinName.UPDATE_POP, data, true);
    }

    public override void OnShow(object data)
    {
        Hashtable ht = data as Hashtable;

        // A missing entry or one of another type gives null, and the click handlers then skip the
        // callback.
        callBack = ht["callBack"] as UpdateResultHandler;
        txt_content = ht["txt_content"].ToString();
        m_txt_content.text = txt_content;

        // Compared as text: "1" shows only the OK button, and any other value shows only the
        // cancel button, so exactly one of them is visible.
        string isShowUpdate = ht["isShowUpdate"].ToString();

        if (isShowUpdate == "1")
        {
            m_btn_cancel.SetActive(false);
            m_btn_ok.SetActive(true);
        }
        else
        {
            m_btn_cancel.SetActive(true);
            m_btn_ok.SetActive(false);
        }
    }
}

/*
 * Shows a short message popup that fades and scales in, then closes itself after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/**
 *@Description:弹出提示框，会自动关闭，提示信息
 * */

public class ShowInfoTip : GWindow
{
    public UILabel m_txt_msg;      //提示信息文本控件

    private string txt_content = string.Empty;

    void Awake()
    {
    }

    IEnumerator waitToCall(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        Common.ui.CloseTips();
    }

    #region 重载OnShow()方法
    public override void OnShow(object data = null)
    {
        // Data that is not a string gives null here.
        txt_content = data as string;      //获取文本内容
        m_txt_msg.text = txt_content;      //设置文本内容

        // After one second the coroutine asks Common.ui to close the tip. Meanwhile a 0.2-second
        // fade from near-transparent and a scale from half size run.
        this.StartCoroutine(waitToCall(1f));
        TweenAlpha.Begin(this.gameObject, 0.2f, 1).from = 0.01f;
        TweenScale.Begin(this.gameObject, 0.2f, Vector3.one).from = new Vector3(0.5f, 0.5f, 0.5f);
    }

    #endregion


    #region 重载OnHide()方法
    public override void OnHide()
    {
        txt_content = string.Empty;
        m_txt_msg.text = string.Empty;
    }

    #endregion
}

/*
 * Pop-up that animates a season points change. It slides in and shows the old points, the gain and
 * the old tier icon. It then floats the gain label upward and swaps in the new points and tier
 * icon. The steps chain through tween callbacks (OnShow, then TwTop, then setNew), while the
 * closeWin coroutine closes the pop-up five seconds after it is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SeasonJifenShow : GWindow
{
    public UILabel m_txt_jifen;
    public UILabel m_txt_jifen_add;
    public GameObject m_go_season;
    private InfoModel mInfoModel;

    private int showJifen = 0;
    private int oldJifen = 0;
    private int oldDuanWei = 0;
    private int newJifen = 0;
    private int newDuanwei = 0;
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
    }

    public override void OnShow(object data = null)
    {
        TweenPosition comp = TweenPosition.Begin(this.gameObject, 0.5f, new Vector3(0, -80, 0));
        comp.from = Vector3.zero;
        // When the slide-in finishes, the tween calls TwTop by name on this object.
        comp.callWhenFinished = "TwTop";
        comp.eventReceiver = this.gameObject;
        Hashtable ht = data as Hashtable;
        // data must be a Hashtable holding these five keys; each value is read through ToString
        // and parsed as an int.
        showJifen = int.Parse(ht["showJifen"].ToString());
        oldJifen = int.Parse(ht["oldJifen"].ToString());
        oldDuanWei = int.Parse(ht["oldDuanWei"].ToString());
        newJifen = int.Parse(ht["newJifen"].ToString());
        newDuanwei = int.Parse(ht["newDuanwei"].ToString());
        MyTools.DestroyChildren(m_go_season);
        // Tier ids are keys of StaticDataModel.mStaticSeasonDic, which gives the icon id to load.
        int picId = StaticDataModel.mStaticSeasonDic[oldDuanWei].icon;
        Common.res.GetSeasonId(picId, new AssetsManager.OnResLoaded((asset) =>
        {
            GameObject childGo = asset as GameObject;
            Common.res.AddChildNotWindows(m_go_season, childGo);
        }));
        
        m_txt_jifen.text = oldJifen.ToString();
        m_txt_jifen_add.text = "+" + showJifen;
        // The five-second timer starts with the slide-in. The two 0.5 s tweens take about one
        // second, so the new values stay visible for about four seconds.
        StartCoroutine("closeWin");
    }

    void TwTop()
    {
        // Floats the gain label from (135, 0) to (135, 20), then calls setNew.
        TweenPosition comp = TweenPosition.Begin(m_txt_jifen_add.gameObject, 0.5f, new Vector3(135, 20, 0));
        comp.from = new Vector3(135, 0, 0);
        comp.callWhenFinished = "setNew";
        comp.eventReceiver = this.gameObject;
    }

    void setNew()
    {
        MyTools.DestroyChildren(m_go_season);
        int picId = StaticDataModel.mStaticSeasonDic[newDuanwei].icon;
        Common.res.GetSeasonId(picId, new AssetsManager.OnResLoaded((asset) =>
        {
            GameObject childGo = asset as GameObject;
            Common.res.AddChildNotWindows(m_go_season, childGo);
        }));

        m_txt_jifen.text = newJifen.ToString();
        // Once the new total is shown, the gain label is emptied.
        m_txt_jifen_add.text = "";
    }

    IEnumerator closeWin()
    {
        yield return new WaitForSeconds(5f);
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnHide()
    {
        MyTools.DestroyChildren(m_go_season);
    }
}

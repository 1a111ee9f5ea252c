/*
 * Season ranking screen. On show it asks the model for season ranks; when
 * "mv_get_season_rank_succ" arrives it rebuilds the list of ranked roles and fills in the player's
 * own rank, title, points and the points needed for the next tier. Clicking a row opens the social
 * window for that role. The other buttons switch to the main window or the other ranking window,
 * or open season info pop-ups.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using System;
using LitJson;

public class RankSeasonWinMediator : GWindow, INoticeResponder
{
    public UIScrollView m_scroll_view;
    public UIGrid m_grid_list;
    public GameObject m_btn_back;
    public UILabel m_txt_self_rank;
    public UILabel m_txt_self_chenghao;
    public UILabel m_txt_self_jifen;
    public UILabel m_txt_next_jifen;
    public GameObject m_go_self_chenghao;
    public GameObject m_btn_other;
    public GameObject m_btn_cur;
    public GameObject m_btn_info;

    public GameObject m_go_tip;
    private InfoModel mInfoModel;
    private IList<string> _noticeList = new string[]{"mv_get_season_rank_succ"};
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_other).onClick = onOtherClick;
        UIEventListener.Get(m_btn_cur).onClick = onCurClick;
        UIEventListener.Get(m_btn_info).onClick = onInfoClick;
    }

    void onCurClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Social/CurSeasonInfoPop",mInfoModel.selfSeasonRank);
    }

    void onInfoClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Social/SeasonInfoPop");
    }

    void onOtherClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Rank/RankUIWin");
    }

    void onBackClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Main/MainUIWin");
    }

    #region INoticeResponder 成员

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_season_rank_succ":
                onSeasonRankList();
                break;
        }
    }

    private void onSeasonRankList()
    {
        // The scroll position is reset and old rows are destroyed first, so a repeated reply does
        // not stack a second set of rows.
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        // An empty list shows the tip in place of rows.
        if (mInfoModel.seasonRankList.Count <= 0)
        {
            m_go_tip.SetActive(true);
        }
        else
        {
            m_go_tip.SetActive(false);
        }
        for (int i = 0; i < mInfoModel.seasonRankList.Count;i++)
        {
            SeasonRankVO vo = mInfoModel.seasonRankList[i];
            GameObject go = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Social/SeasonRankItem");
            SeasonRankItem item = go.GetComponent<SeasonRankItem>();
            item.vo = vo;
            // The click handler reads the row's vo back from its SeasonRankItem.
            UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
        }
        m_grid_list.repositionNow = true;

        // The player's own title text and tier icon come from the localvo of selfSeasonRank.
        m_txt_self_chenghao.text = mInfoModel.selfSeasonRank.localvo.rank;
        // The old icon is removed before the asynchronous load, whose callback adds the new icon
        // when the asset arrives.
        MyTools.DestroyChildren(m_go_self_chenghao); ;
        Common.res.GetSeasonId(mInfoModel.selfSeasonRank.localvo.icon,
                new AssetsManager.OnResLoaded((asset) =>
                {
                    GameObject childGo = asset as GameObject;
                    Common.res.AddChildNotWindows(m_go_self_chenghao, childGo);
                })
            );

        m_txt_self_jifen.text = mInfoModel.selfSeasonRank.jifen.ToString();
        // A rank of -1 shows the "no rank" text; any other value is formatted into the rank text.
        if (mInfoModel.selfSeasonRank.rank == -1)
        {
            m_txt_self_rank.text = Lang.Get("m_txt_rank_none_tip");  
        }
        else
        {
            m_txt_self_rank.text = Lang.Get("m_txt_rank_tip",mInfoModel.selfSeasonRank.rank);    
        }
        // A nextjifen of -1 shows "MAX" in place of a points target.
        if (mInfoModel.selfSeasonRank.nextjifen != -1)
        {
            m_txt_next_jifen.text = mInfoModel.selfSeasonRank.nextjifen.ToString();
        }
        else
        {
            m_txt_next_jifen.text = "MAX";
        }
    }

    void onViewRoleInfoClick(GameObject go)
    {
        SeasonRankVO vo = go.GetComponent<SeasonRankItem>().vo;
        if (vo != null)
        {
            // Only roleId is passed, so the social window opens on its info tab for that role.
            Hashtable ht = new Hashtable();
            ht["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin",ht);
        }
    }
    #endregion

    public override void OnShow(object data = null)
    {
        mInfoModel.DoGetSeasonRankAsk();
    }

    public override void OnHide()
    {
        // Hiding clears the own-tier icon and the rows, so the next reply rebuilds everything.
        MyTools.DestroyChildren(m_go_self_chenghao);
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        
    }
}

/*
 * Opens on show or on "vv_social_tab_change" and reads the tab type and role id from a Hashtable.
 * It asks the model for that role's season info and profile, then rebuilds four tabs, each bound
 * to a content window created under m_win_panel. Old content windows get OnHide before they are
 * destroyed, so the album and other sub-windows can unregister and reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using System;
using LitJson;

/// <summary>
/// Social window that hosts the info, photo, season and record sub-windows as tabs. It handles
/// "vv_social_tab_change" to rebuild the tabs for a role.
/// </summary>
public class SocialUIWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_close;
    public GameObject m_btn_close_all;
    public UIGrid m_tab_grid;
    public GameObject m_win_panel;

    private InfoModel mInfoModel;
    /// <summary>
    /// Content windows of the current tabs, in tab order; clearSubWin calls OnHide on each one.
    /// </summary>
    private List<GWindow> listContentWin = new List<GWindow>();
    private ESocialType selectTabDef;
    /// <summary>
    /// Kept between calls, so data without a roleId asks for the previous role again.
    /// </summary>
    private long selectRoleId;
    private IList<string> _noticeList = new string[] { "vv_social_tab_change" };
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
    }

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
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
            case "vv_social_tab_change":
                initData(note.Body);
                break;
        }
    }
    #endregion

    public override void OnShow(object data = null)
    {
        initData(data);
    }
    private void initData(object data)
    {
        // Null data skips the model requests and only rebuilds the tabs with the previous tab and
        // role.
        if (data != null)
        {
            Hashtable ht = data as Hashtable;
            if (ht.ContainsKey("type"))
            {
                selectTabDef = (ESocialType)((int)ht["type"]);
            }
            else
            {
                // Without a type, the info tab is selected.
                selectTabDef = ESocialType.info;
            }
            if (ht.ContainsKey("roleId"))
            {
                // The value must be boxed as a long; other boxed numeric types fail this unboxing
                // cast.
                selectRoleId = ((long)ht["roleId"]);
            }
            mInfoModel.DoSeasonInfoAsk(selectRoleId);
            // The tabs are built right after these requests; the photo album redraws itself when
            // "mv_get_other_role_succ" arrives.
            mInfoModel.DoGetOtherRoleAsk(selectRoleId);
        }
        initTab();
    }

    public override void OnHide()
    {
        clearSubWin();
        MyTools.DestroyChildren(m_tab_grid.gameObject);
    }

    private void clearSubWin()
    {
        for (int i = 0; i < listContentWin.Count; i++)
        {
            listContentWin[i].OnHide();
        }
        MyTools.DestroyChildren(m_win_panel);
    }

    /// <summary>
    /// 初始化tab
    /// </summary>
    void initTab()
    {
        // Old sub-windows are hidden while listContentWin still holds them, before the list is
        // cleared below.
        clearSubWin();
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        MyTools.DestroyChildren(m_win_panel);
        // The order of this array sets the order of the tabs.
        ESocialType[] tabTypes = new ESocialType[] { ESocialType.info, ESocialType.photo, ESocialType.season, ESocialType.record };
        listContentWin.Clear();
        for (int i = 0; i < tabTypes.Length; i++)
        {
            GameObject tabGo = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Social/SocialTabItem");
            SocialTabItem item = tabGo.GetComponent<SocialTabItem>();
            item.social_type = tabTypes[i];
            GameObject contentGo = null;
            switch (tabTypes[i])
            {
                case ESocialType.info:
                    contentGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Rank/RankRoleInfoPop");
                    break;
                case ESocialType.photo:
                    contentGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/PhotoAlbumUIWin");
                    break;
                case ESocialType.season:
                    contentGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/BattleInfoPop");
                    break;
                case ESocialType.record:
                    contentGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/GameRecordUIWin");
                    break;
            }
            // Each content window is recorded so the next clear can call its OnHide.
            listContentWin.Add(contentGo.GetComponent<GWindow>());
            item.setActivateWin(contentGo);
            // Only the tab whose type matches selectTabDef is selected.
            if (item.social_type == selectTabDef)
            {
                item.setSelectTab();
            }
        }
        m_tab_grid.repositionNow = true;
    }
}

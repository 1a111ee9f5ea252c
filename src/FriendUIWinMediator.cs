/*
 * Fetches friend data for the selected tab and redraws the shared list when the model reports
 * success. OnShow rebuilds the tabs, asks the model for the current category and refreshes the red
 * dots. The model's answers come back as notifications, and NotifyHandler sends most of them to
 * updateFriendList, which reads mFriendModel.showFriendList. selectTabDef is the shared state:
 * initTab highlights from it, onTabClick changes it, getFriend picks the request from it and
 * onGetPingBiList checks it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;
using UnityEngine;

/// <summary>
/// Friend window with five category tabs, red-dot markers for new entries and a shared list.
/// </summary>
public class FriendUIWinMediator : GWindow, INoticeResponder
{

    public GameObject m_btn_back;
    public GameObject m_btn_add;
    public GameObject m_btn_code;

    public UIScrollViewLooper m_looper_view;

    public UIGrid m_tab_grid;

    //tab选中状态
    EFriendType selectTabDef;

    private FriendModel mFriendModel;
    private InfoModel mInfoModel;
    private BattleModel mBattleModel;


    public GameObject m_s_follow;
    public GameObject m_s_fans;
    public GameObject m_s_chouren;
    public GameObject m_s_hufen;

    /// <summary>
    /// Each entry matches a case in NotifyHandler and NotificationList returns this list, so a new
    /// notice type needs both an entry here and a case there.
    /// </summary>
    private IList<string> _noticeList = new string[]{"mv_get_chou_ren_succ","mv_get_fans_succ",
        "mv_get_friend_succ","mv_follow_change_succ","gm_player_friend_update","mv_begin_play_succ","mv_get_hufen_succ",
    "mv_get_pingbi_list_succ"};

    private void Awake()
    {
        // The models are looked up by name with as, so a name bound to another type yields null
        // and the first model call throws.
        mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;

        // Handlers are assigned with =, so each button keeps exactly one click handler.
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_add).onClick = onAddClick;
        UIEventListener.Get(m_btn_code).onClick = onCodeClick;
    }

    void onCodeClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Friend/InvitationCodeWin");
    }


    /// <summary>
    /// Called on show and on gm_player_friend_update; the block list has no red dot.
    /// </summary>
    void onUpdateTip()
    {
        // Any non-zero update counter shows the red dot for that tab.
        bool follow = ClientSocketState.gm_player_follow_update == 0 ? false : true;
        bool fans = ClientSocketState.gm_player_fans_update == 0 ? false : true;
        bool chouren = ClientSocketState.gm_player_chouren_update == 0 ? false : true;
        bool hufen = ClientSocketState.gm_player_hufen_update == 0 ? false : true;

        m_s_follow.SetActive(follow);
        m_s_fans.SetActive(fans);
        m_s_chouren.SetActive(chouren);
        m_s_hufen.SetActive(hufen);
    }


    void onAddClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Friend/FriendSearchPop");
    }

    void onBackClick(GameObject go)
    {
        Common.ui.WinBack(null);
    }

    /// <summary>
    /// Returns the shared field rather than a copy.
    /// </summary>
    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        // Notice types not listed in a case fall through with no effect.
        switch (note.Type)
        {
            case "mv_get_chou_ren_succ":
                updateFriendList();
                break;
            case "mv_begin_play_succ":
                onJoinBattleSucc();
                break;
            case "mv_get_fans_succ":
                updateFriendList();
                break;
            case "mv_get_friend_succ":
                updateFriendList();
                break;
            case "mv_follow_change_succ":
                onFollowChange();
                break;
            case "gm_player_friend_update":
                onUpdateTip();
                break;
            case "mv_get_hufen_succ":
                updateFriendList();
                break;
            case "mv_get_pingbi_list_succ":
                onGetPingBiList();
                break;
        }
    }

    /// <summary>
    /// The block list is drawn only while its tab is selected.
    /// </summary>
    void onGetPingBiList()
    {
        if (selectTabDef == EFriendType.pingbi)
        {
            updateFriendList();
        }
    }


    void onJoinBattleSucc()
    {
        Common.ui.SwitchWin("UI/Battle/GameViewWin", null, true);
    }

    void onFollowChange()
    {
        getFriend();
    }

    /// <summary>
    /// Old tabs and rows are cleared first so a previous tab's rows are not shown while the request
    /// is pending; the list itself is drawn when a success notice reaches updateFriendList.
    /// </summary>
    public override void OnShow(object data = null)
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        m_looper_view.Clear();
        initTab();
        getFriend();
        onUpdateTip();
    }

    /// <summary>
    /// Always draws showFriendList, so it serves whichever tab was last requested.
    /// </summary>
    void updateFriendList()
    {
        // Clearing first keeps rows from the previous category out of the new list.
        m_looper_view.Clear();


        m_looper_view.elementPrefabName = "UI/Friend/FriendItem";

        for (int i = 0; i < mFriendModel.showFriendList.Count; i++)
        {
            m_looper_view.AddElementVO(mFriendModel.showFriendList[i]);
        }

        m_looper_view.m_element_grid.playAnimNum = 8;

        m_looper_view.m_element_grid.needPlayAnim = true;

        // StartLoop runs after every VO is added, so the looper is started with the full list.
        m_looper_view.StartLoop();


        // Click handlers go on the rows in elementsList after StartLoop; they read the row's vo
        // when clicked, so a reused row opens the friend it currently shows.
        for (int i = 0; i < m_looper_view.elementsList.Count; i++)
        {
            FriendItem fi = m_looper_view.elementsList[i].GetComponent<FriendItem>();
            UIEventListener.Get(fi.gameObject).onClick = onViewRoleInfoClick;
            UIEventListener.Get(fi.m_s_room.gameObject).onClick = onAddRoomClick;
        }
    }

    /// <summary>
    /// The room sprite must be a direct child of the row, because the FriendItem is taken from its
    /// parent.
    /// </summary>
    void onAddRoomClick(GameObject go)
    {
        FriendItem item = go.transform.parent.GetComponent<FriendItem>();

        FriendVO vo = item.vo as FriendVO;
        if (vo != null)
        {

            // Passes only roleId; the room click opens the same social window as a row click.
            Hashtable ht = new Hashtable();
            ht["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht);
        }
    }

    void onViewRoleInfoClick(GameObject go)
    {
        // The row's own GameObject holds the FriendItem, unlike the room icon handler.
        FriendItem item = go.GetComponent<FriendItem>();
        FriendVO vo = item.vo as FriendVO;
        if (vo != null)
        {
            Hashtable ht = new Hashtable();
            ht["roleId"] = vo.roleId;

            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht);
        }
    }

    void initTab()
    {
        // Clears the grid again, so initTab can be called alone without stacking duplicate tabs.
        MyTools.DestroyChildren(m_tab_grid.gameObject);

        // This array sets the on-screen tab order.
        EFriendType[] tabTypes = { EFriendType.hufen, EFriendType.follow, EFriendType.fans, EFriendType.enemy, EFriendType.pingbi };

        for (int i = 0; i < tabTypes.Length; i++)
        {
            FriendTabItem it = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Friend/FriendTabItem").GetComponent<FriendTabItem>();
            it.friend_type = tabTypes[i];

            // The tab matching the stored selection is highlighted, so reopening keeps the last
            // tab.
            if (it.friend_type == selectTabDef)
            {
                it.setSelectTab();
            }

            UIEventListener.Get(it.gameObject).onClick = onTabClick;
        }

        // Repositioning is needed after adding children so the grid lays out the new tabs.
        m_tab_grid.repositionNow = true;
    }

    void onTabClick(GameObject go)
    {
        // The handler is set on each tab's own GameObject, so the component is read from the
        // clicked object itself.
        FriendTabItem tabItem = go.GetComponent<FriendTabItem>();

        // Clicking the selected tab again sends no request.
        if (tabItem.friend_type != selectTabDef)
        {
            selectTabDef = tabItem.friend_type;

            getFriend();
        }
    }

    void getFriend()
    {

        // The request only starts the fetch; the matching success notice later redraws the list.
        switch (selectTabDef)
        {
            case EFriendType.follow://获取关注

                // Each fetch sets that category's new-state flag to 1; the block list has no such
                // flag.
                ClientSocketState.followNewState = 1;

                mFriendModel.DoGetFriendAsk();
                break;
            case EFriendType.fans://获取粉丝


                ClientSocketState.fansNewState = 1;

                mFriendModel.DoGetFansAsk();
                break;
            case EFriendType.enemy:

                ClientSocketState.chourenNewState = 1;
                mFriendModel.DoGetChourenAsk();
                break;
            case EFriendType.hufen:
                ClientSocketState.hufenNewState = 1;
                mFriendModel.DoGetDoubleFriendAsk();
                break;

            case EFriendType.pingbi:
                // On success, mv_get_pingbi_list_succ draws this list only if the block tab is
                // still selected, so a late reply after switching tabs is dropped.
                mFriendModel.DoGetPingbiListAsk();
                break;

        }
    }

    /// <summary>
    /// selectTabDef is kept across hide, which is what lets initTab restore the last tab on the
    /// next show.
    /// </summary>
    public override void OnHide()
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        m_looper_view.Clear();
    }
}

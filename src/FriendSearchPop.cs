/*
 * Runs a player search popup. The search button sends the typed name to FriendModel. When
 * "mv_select_role_succ" arrives, the looper is filled with FriendItem rows built from
 * `searchFriendList`. Clicking a row, or its room icon, opens the social window for that player's
 * roleId. The input is cleared on show and hide, and the list is also cleared on hide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game.FrameWork.Interfaces;
using Game.FrameWork;
using UnityEngine;
using System.Collections;
public class FriendSearchPop : GWindow, INoticeResponder
{

    public GameObject m_btn_close;
    public GameObject m_btn_search;
    public GameObject searchpanel;
    public GameObject resultpanel;

    public UIScrollViewLooper m_looper_view;
    public UIInput m_name_input;

    FriendModel mFriendModel;
    InfoModel mInfoModel;
    BattleModel mBattleModel;

    IList<string> _noticeList = new string[]{"mv_select_role_succ"};

    private void Awake()
    {
        mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
        UIEventListener.Get(m_btn_close).onClick = onBackClick;
        UIEventListener.Get(m_btn_search).onClick = onSearchClick;
    }

    void onSearchClick(GameObject go)
    {
        // An empty name sends no request.
        if (m_name_input.value == string.Empty)
        {
            return;
        }

        mFriendModel.DoSelectRoleAsk(m_name_input.value, 0);
    }

    void onBackClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName("UI/Friend/FriendSearchPop");
    }




    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_select_role_succ":
                onRoleList();
                break;
        }
    }

    void onRoleList()
    {
        // With zero results, only a tip is shown. The looper is cleared after this check, so the
        // previous results stay on screen.
        if (mFriendModel.searchFriendList.Count <= 0)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("no_role"));
            return;
        }

        m_looper_view.Clear();

        m_looper_view.elementPrefabName = "UI/Friend/FriendItem";

        for (int i = 0; i < mFriendModel.searchFriendList.Count; i++)
        {
            m_looper_view.AddElementVO(mFriendModel.searchFriendList[i]);
        }

        // Sets the grid's `playAnimNum` to 8 and turns on its entry animation before the looper
        // starts.
        m_looper_view.m_element_grid.playAnimNum = 8;

        m_looper_view.m_element_grid.needPlayAnim = true;

        m_looper_view.StartLoop();


        for (int i = 0; i < m_looper_view.elementsList.Count; i++)
        {
            FriendItem fi = m_looper_view.elementsList[i].GetComponent<FriendItem>();
            // The whole row opens role info, and its room icon has its own handler. Assigning
            // onClick replaces any earlier handler, so refilling the list does not stack calls.
            UIEventListener.Get(fi.gameObject).onClick = onViewRoleInfoClick;
            UIEventListener.Get(fi.m_s_room.gameObject).onClick = onAddRoomClick;
        }
    }

    void onAddRoomClick(GameObject go)
    {
        // The room icon's direct parent must be the FriendItem, as laid out in that prefab.
        FriendItem item = go.transform.parent.GetComponent<FriendItem>();

        FriendVO vo = item.vo as FriendVO;
        if (vo != null)
        {

            // Both click paths pass the roleId to SocialUIWin in a Hashtable under the key
            // "roleId".
            Hashtable ht = new Hashtable();
            ht["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht);
        }
    }

    void onViewRoleInfoClick(GameObject go)
    {
        FriendItem item = go.GetComponent<FriendItem>();
        FriendVO vo = item.vo as FriendVO;
        if (vo != null)
        {

            Hashtable ht = new Hashtable();
            ht["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht);
        }
    }

    public override void OnShow(object data = null)
    {
        m_name_input.value = string.Empty;
    }

    public override void OnHide()
    {
        m_looper_view.Clear();

        m_name_input.value = string.Empty;
    }
}

/*
 * Runs the achievement window. OnShow registers for notifications and requests the list. When
 * "mv_get_achievement_succ" arrives, the looper is rebuilt and each row's claim button is wired. A
 * claim sends a reward request and sets `isGeting` so that no second claim can start. The success
 * or fail notification clears that flag, and a success also requests the list again, so the rows
 * refresh with their new states.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;
using UnityEngine;

public class AchievementUIWinMediator : GWindow, INoticeResponder
{
    public UIScrollViewLooper m_looper_list;

    InfoModel mInfoModel;

    /// <summary>
    /// Set while a reward request is pending. OnShow, OnHide, the fail notice and onGetSucc all
    /// clear it.
    /// </summary>
    bool isGeting;

    IList<string> _noticeList = new string[]{
        "mv_get_achievement_succ","mv_get_achievement_reward_succ","mv_get_achievement_reward_fail"
    };

    private void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_achievement_succ":
                onGetAchievementSucc();
                break;
            case "mv_get_achievement_reward_succ":
                // The notification body carries the id of the achievement whose reward was
                // granted.
                onGetSucc((int)note.Body);
                break;
            case "mv_get_achievement_reward_fail":
                isGeting = false;
                break;
        }
    }


    void onGetSucc(int id)
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_succ_tip"));
        ClientSocketState.achievementNewState = 1;
        // Re-requesting the list leads to another "mv_get_achievement_succ", which rebuilds every
        // row with updated states.
        mInfoModel.DoGetAchievementAsk();

        string showStr = StaticDataModel.mStaticAchievementDic[id].sharedesc;
        // The share popup opens only when the static entry for this id has a non-empty share text.
        if (showStr != string.Empty)
        {
            Common.ui.OpenPopUpWindow("UI/Info/SharePop", showStr);
        }

        isGeting = false;
    }

    void onGetAchievementSucc()
    {
        m_looper_list.Clear();

        m_looper_list.elementPrefabName = "UI/Info/AchievementItem";

        for (int i = 0; i < mInfoModel.achievementList.Count; i++)
        {
            m_looper_list.AddElementVO(mInfoModel.achievementList[i]);
        }

        m_looper_list.m_element_grid.needPlayAnim = true;

        // Buttons are wired only after StartLoop, because `elementsList` holds the instantiated
        // rows at that point. Assigning onClick replaces any earlier handler, so repeated rebuilds
        // do not stack calls.
        m_looper_list.StartLoop();


        for (int i = 0; i < m_looper_list.elementsList.Count; i++)
        {
            AchievementItem ai = m_looper_list.elementsList[i].GetComponent<AchievementItem>();

            UIEventListener.Get(ai.m_btn_get).onClick = onGetClick;
        }
    }

    void onGetClick(GameObject go)
    {
        if (isGeting)
        {
            return;
        }
        // The button's transform parent must be the AchievementItem. This ties the handler to that
        // prefab's hierarchy.
        AchievementVO avo = go.transform.parent.GetComponent<AchievementItem>().vo as AchievementVO;
        if (avo != null)
        {
            // Only state 0 (claimable) sends a request. Disabled or finished rows are ignored even
            // if a click gets through.
            if (avo.state == 0)
            {
                mInfoModel.DoGetAchievementRewardAsk(avo.id);

                isGeting = true;
            }
        }

    }

    public override void OnShow(object data = null)
    {
        isGeting = false;

        ClientSocketState.achievementNewState = 1;

        Common.facade.RegisterResponder(this);

        mInfoModel.DoGetAchievementAsk();
    }

    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);

        m_looper_list.Clear();
        isGeting = false;
    }
}

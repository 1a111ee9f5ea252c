/*
 * Shows the seven-day sign-in list. OnShow either requests sign data, whose reply mv_get_sign_succ
 * builds the list, or builds it at once. A day row's button requests its reward only when that
 * day's state is 0. A successful claim shows a tip and closes the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class  SevenDayPop : GWindow ,INoticeResponder {

    public UIGrid m_list_day;
    public UIScrollView m_scroll_view;

    public GameObject m_btn_close;

    private ActivityModel mActivityModel;

    // Use this for initialization
    void Awake()
    {
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;
        UIEventListener.Get(m_btn_close.gameObject).onClick = onBtnCloseClick;
    }

    private void onBtnCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    #region INoticeResponder
    IList<string> _noticeList = new List<string>
        {
            "mv_get_sign_succ",
             "mv_get_sign_reward_succ",
        };

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch(note.Type)
        {
            case "mv_get_sign_succ":
                onGetSignSucc();
                break;
            case "mv_get_sign_reward_succ":
                onGetRewardSucc();
                break;
        }
    }

    private void onGetRewardSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_succ_tip"));
        Common.ui.ClosePopUpWinByName(winName);

    }

    private void onGetSignSucc()
    {
        updateList();
    }

    #endregion
    public override void OnShow(object data = null)
    {
        // data must be a bool; casting null or another type throws.
        bool isUpdate = (bool)data;
        if(!isUpdate)
        {
            mActivityModel.DoGetSignAsk();
        }
        else
        {
            updateList();
        }
    }
    public void updateList()
    {
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_list_day.gameObject);

        // Rows are placed by hand at y = 0, -cellHeight, -2·cellHeight, and so on.
        float y = 0;
        for (int i = 0; i < mActivityModel.sevenList.Count; i++)
        {
            SevenItem tmpItem = Common.res.AddChildLocal(m_list_day.gameObject, "UI/Activity/SevenItem").GetComponent<SevenItem>();
            tmpItem.vo = mActivityModel.sevenList[i];
            UIEventListener.Get(tmpItem.m_btn_state).onClick = onGetClick;
            tmpItem.transform.localPosition = new Vector3(0, y,0);

            y -= m_list_day.cellHeight;
        }

        // Scrolls so the day at scrollDay is in view. For example, cellHeight 100, scrollDay 5 and
        // clip height 400 give compare 500, which is above 400, so the panel springs to y 500 + 10
        // - 400 = 110.
        float compare = m_list_day.cellHeight * mActivityModel.scrollDay;
        if (compare > m_scroll_view.GetComponent<UIPanel>().finalClipRegion.w)
        {
            Vector3 pos = new Vector3(0, compare + 10 - m_scroll_view.GetComponent<UIPanel>().finalClipRegion.w, 0);

            SpringPanel.Begin(m_scroll_view.gameObject, pos, 8);

        }
    }


    private void onGetClick(GameObject go)
    {
        // The clicked button is a child of the SevenItem row, whose vo is read through the parent.
        SevenVO tmpVO = go.transform.parent.GetComponent<SevenItem>().vo;

        if(tmpVO!=null)
        {
            if(tmpVO.state==0)
            {
                // The request carries no day; only a day with state 0 sends it.
                mActivityModel.DoGetSignRewardAsk();

            }
        }
    }

    public override void OnHide()
    {
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_list_day.gameObject);
    }

}

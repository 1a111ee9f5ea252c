/*
 * Runs a popup with a code input plus OK and close buttons. Awake looks up FriendModel and wires
 * both buttons. The input is emptied every time the window is shown or hidden, so no earlier entry
 * carries over. Closing goes through `winName`, so the UI manager closes this popup by its own
 * name.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;
using UnityEngine;

public class InvitationCodeWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_colse;
    public GameObject m_btn_ok;
    public UILabel m_txt_code;
    public UILabel m_txt_num;
    public UILabel m_txt_rule;
    public UIInput m_input_code;

    private FriendModel mFriendModel;


    private IList<string> _noticeList = new string[]{
    };

    private void Awake()
    {
        mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
        UIEventListener.Get(m_btn_colse).onClick = onColseClick;
        UIEventListener.Get(m_btn_ok).onClick = onOkClick;
    }


    void onOkClick(GameObject go)
    {
        if (m_input_code.value == string.Empty)
        {
            return;
        }
    }

    void onColseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {

        }
    }

    public override void OnShow(object data = null)
    {
        m_input_code.value = string.Empty;

    }

    public override void OnHide()
    {
        m_input_code.value = string.Empty;
    }
}

/*
 * Shows a nickname entry for creating a role. On each show it records the show time and asks
 * InfoModel for a nickname, which comes back as the mv_get_nickname_succ notification and fills
 * the input. The login button sends a create-role request with that nickname. The later
 * mv_begin_play_succ notification switches to the battle game window. Only the notification types
 * returned by NotificationList are dispatched through NotifyHandler.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using System;

public class LoginWinMediator : GWindow, INoticeResponder
{
    public UIInput m_input_nick;
    public GameObject m_btn_ref;
    public GameObject m_btn_login;
    public GameObject m_btn_login_acc;

    private InfoModel mInfoModel;
    /// <summary>
    /// Real time of the last OnShow, compared in onLoginClick and reset to 0 in OnHide.
    /// </summary>
    private float waitTick;

    private IList<string> _noticeList = new string[] { 
                                                       "mv_begin_play_succ",
                                                       "mv_get_nickname_succ"
                                                     };

    public LoginWinMediator()
    {

    }

    void Awake()
    {
        // Every request in this window goes through this one model instance.
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_login).onClick = onLoginClick;
        UIEventListener.Get(m_btn_ref).onClick = onRefClick;
        UIEventListener.Get(m_btn_login_acc).onClick = onLoginAccClick;
    }

    void onLoginAccClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Info/ChangeAccIdPop", null, true);
    }

    void onRefClick(GameObject go)
    {
        setNick();
    }

    void setNick()
    {
        mInfoModel.DoGetNicknameAsk();
    }

    void onLoginClick(GameObject go)
    {
        if (m_input_nick.value == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("nick_none_tip"));
            return;
        }
        // A request goes out only once more than one second has passed since OnShow; e.g. shown at
        // 10.0 and clicked at 10.8 gives 0.8, so the click is ignored. Clicks themselves are not
        // recorded, so later clicks are not timed against each other.
        if (Time.realtimeSinceStartup - waitTick > 1)
        {
            mInfoModel.DoCreateRoleAsk(string.Empty, string.Empty, m_input_nick.value, 0, Common.devId, string.Empty);
        }
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_begin_play_succ":
                onBeginPlaySucc();
                break;
            case "mv_get_nickname_succ":
                onGetNickNameSucc(note.Body as string);
                break;
            default:
                break;
        }
    }

    void onGetNickNameSucc(string nick)
    {
        m_input_nick.value = nick;
        // In battle-test mode the role is created straight away with the received nickname, with
        // no click and no one-second check.
        if (Common.res.isBattleTest)
        {
            mInfoModel.DoCreateRoleAsk(string.Empty, string.Empty, m_input_nick.value, 0, Common.devId, string.Empty);
        }
    }

    void onBeginPlaySucc()
    {
        Common.ui.SwitchWin("UI/Battle/GameViewWin", null, true, false);
    }

    public override void OnShow(object data = null)
    {
        waitTick = Time.realtimeSinceStartup;
        setNick();
    }

    public override void OnHide()
    {
        waitTick = 0;
    }
}

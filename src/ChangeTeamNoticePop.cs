/*
 * Popup that sends new team notice text to the team model and closes itself once the model
 * broadcasts the change success notification. The input is cleared each time the popup is shown or
 * hidden.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class ChangeTeamNoticePop : GWindow, INoticeResponder {
	public GameObject m_btn_close;
	public GameObject m_btn_ok;
	
	public UIInput m_notice_input;
	
	private TeamModel mTeamModel;

	private IList<string> _noticeList = new List<string>()
	{
		"mv_change_notice_succ"
	};
	
	private void Awake()
	{
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_ok).onClick = onOKClick;
	}
	
	void onOKClick(GameObject go)
	{
		string txtNotice = m_notice_input.value;
		
		// Empty input sends nothing and leaves the popup open. Text made only of spaces is not
		// empty, so it is still sent.
		if(txtNotice == string.Empty)
		{
			return ;
		}
		
		mTeamModel.DoChangeNoticeAsk(txtNotice);
	}
	
	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case "mv_change_notice_succ":
			onChangeNoticeSucc();
			break;
		}
	}
	
	void onChangeNoticeSucc()
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("change_notice_succ"));
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	public override void OnHide()
	{
		m_notice_input.value = string.Empty;
	}

	public override void OnShow(object data = null)
	{
		m_notice_input.value = string.Empty;
	}
}

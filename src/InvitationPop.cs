/*
 * Shows a slide-in popup for team invitations taken one at a time from the front of the battle
 * model's beInvitedList queue, which the shown code reads and also removes from. Accepting or
 * refusing sends DoAcceptGroupAsk with the current invite's teamId, and the isback flag blocks
 * further clicks until an accept-result notification arrives. After an accepted invite succeeds,
 * the remaining invites are cleared and the main window is opened. Sliding out ends in
 * outFinished, which closes the popup by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class InvitationPop : GWindow ,INoticeResponder
{
	public UILabel m_txt_title;
	public GameObject m_btn_refuse;
	public GameObject m_btn_ok;

	private BattleModel mBattleModel;
	private InfoModel mInfoModel;
	private InviteVO mvo;
	/// <summary>
	/// Last state sent to DoAcceptGroupAsk, or -1 once a result has been handled or the popup is
	/// hidden.
	/// </summary>
	private int laststate = -1;
	/// <summary>
	/// False while a request is awaiting its notification; every click path returns early in that
	/// case.
	/// </summary>
	private bool isback = true;
	private IList<string> _noticeList = new string[]{"mv_accept_group_succ","mv_accept_group_fall"};
	
	private Vector3 vecIn = new Vector3(0,0,0);
	private Vector3 vecOut = new Vector3(280,0,0);

	void Awake()
	{
		mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
		UIEventListener.Get(m_btn_refuse).onClick = onrefuseClick;
	}

	private void onrefuseClick(GameObject go)
	{
		if (!isback)
		{
			return;
		}
		// handleMsg has to run before checkList, because checkList replaces mvo with the next
		// invite and handleMsg reads mvo.teamId.
		handleMsg(0);
		checkList();
	}

	private void onOkClick(GameObject go)
	{
		if (!isback)
		{
			return;
		}
		if (Common.isInBattleWin)
		{
			// Called only when Common.isInBattleWin is set, before the accept request is sent.
			mInfoModel.DoLinkLoginServer();
		}
		handleMsg(1);
	}
	
	private void handleMsg(int state)//0拒绝 1接受
	{
		if (!isback)
		{
			return;
		}
		
		isback = false;
		
		mBattleModel.DoAcceptGroupAsk(mvo.teamId,state);
		laststate = state;
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
		case "mv_accept_group_succ":
			onGroupSucc();
			break;
		case "mv_accept_group_fall":
			isback = true;
			showOutPos();
			break;
		}
	}

	private void onGroupSucc()
	{
		isback = true;
		// A success that follows a refusal (laststate 0) only clears the state, leaving the popup
		// to the next invite that checkList loaded.
		if (laststate == 1)
		{
			mBattleModel.beInvitedList.Clear();
			string win = "UI/Main/MainUIWin";
			Common.ui.SwitchWin(win, EPanelType.tz, true, true);
			showOutPos();
		}
		laststate = -1;
	}

	public override void OnShow(object data = null)
	{	
		checkList();
		showInPos();
	}
	
	public override void OnHide()
	{
		mvo = null;
		laststate = -1;
		isback = true;
	}

	private void checkList()
	{
		// An empty queue slides the popup out, and it then closes itself.
		if (mBattleModel.beInvitedList.Count <=0)
		{
			showOutPos();
			return;
		}
		mvo = mBattleModel.beInvitedList[0];
		
		m_txt_title.text = Lang.Get("role_add_team_tip",mvo.nick);
		
		// The invite is dequeued as soon as it is shown, so reopening the popup moves on to the
		// next one.
		mBattleModel.beInvitedList.RemoveAt(0);
		
	}
	
	private void showInPos()
	{
		TweenPosition tp = TweenPosition.Begin(gameObject,0.1f,vecIn);
		tp.from = vecOut;
	}
	private void outFinished()
	{
		Common.ui.ClosePopUpWinByName("UI/Battle/InvitationPop");
	}
	private void showOutPos()
	{
		TweenPosition tp = TweenPosition.Begin(gameObject,0.1f,vecOut);
		tp.from = vecIn;
		tp.callWhenFinished = "outFinished";
		tp.eventReceiver = gameObject;
	}
}

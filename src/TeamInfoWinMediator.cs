/*
 * Shows the player's own team (name, level, rank, contribution, leader, member count and notice)
 * and routes its buttons to the team list, store, member, message and main windows. OnShow asks
 * TeamModel for the team interface data. The labels are filled only when the matching success
 * notice reaches NotifyHandler, so they keep their old text until that reply arrives. Quitting
 * goes through a confirm alert before TeamModel is asked to exit, and the exit notice then shows a
 * tip and switches to the team list window. A team-info change with result 0 closes all pop-ups
 * and also returns to the team list.
 */
using System;
using UnityEngine;
using Game.FrameWork;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class TeamInfoWinMediator : GWindow, INoticeResponder
{
	public UILabel m_txt_name;//军团名称
	public UILabel m_txt_lv;//军团等级
	public UILabel m_txt_rank;//军团排名
	public UILabel m_txt_zdgx;//职贡
	public UILabel m_txt_zddz;//团长
	public UILabel m_txt_cysl;//成员数量
	public UILabel m_txt_notice;//军团公告
	
	public GameObject m_btn_other;
	public GameObject m_btn_quit;
	public GameObject m_btn_store;
	public GameObject m_btn_mumber;
	public GameObject m_btn_back;
	public GameObject m_btn_notice;
	public GameObject m_btn_msg;
	public GameObject m_s_msg_tip;
	
	
	private TeamModel mTeamModel;
	private InfoModel mInfoModel;
	
	
	/// <summary>
	/// Notice names this window subscribes to; each has a matching case in NotifyHandler.
	/// </summary>
	private readonly IList<string> _noticeList = new string[] {
		"mv_exit_team_succ",
		"mv_change_notice_succ",
		"mv_get_team_interface_succ",
		"gm_player_team_update",
		"mv_team_info_change"
	};
	
	private void Awake()
	{
		// Both models are fetched once here and used by every later handler; the as casts give
		// null if the facade returns some other type.
		mTeamModel=Common.facade.RetrieveModel("TeamModel") as TeamModel;
		mInfoModel=Common.facade.RetrieveModel("InfoModel") as InfoModel;
		
		UIEventListener.Get(m_btn_other).onClick=onOtherClick;
		UIEventListener.Get(m_btn_quit).onClick=onQuitClick;
		UIEventListener.Get(m_btn_store).onClick=onStoreClick;
		UIEventListener.Get(m_btn_mumber).onClick=onMumberClick;
		UIEventListener.Get(m_btn_back).onClick=onBackClick;
		UIEventListener.Get(m_btn_notice).onClick=onNoticeClick;
		UIEventListener.Get(m_btn_msg).onClick=onMsgClick;
	}
	
	private void onMsgClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Msg/MsgWin");
	}
	
	private void onNoticeClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Team/ChangeTeamNoticePop");
	}
	
	private void onMumberClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Team/TeamMumberWin");
	}
	
	private void onStoreClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Team/TeamStoreUIWin");
	}
	
	private void onOtherClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Team/TeamWin");
	}
	
	private void onBackClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Main/MainUIWin");
	}
	
	private void onQuitClick(GameObject go)
	{
		Alert.ShowAlert(callQuitBack,Lang.Get("alert_exit_team_tip"));
	}
	
	/// <summary>
	/// Alert callback: only 1 goes on to send the exit request, and any other value cancels it.
	/// </summary>
	private void callQuitBack(int isOk)
	{
		if(isOk==1)
		{
			mTeamModel.DoExitTeamAsk();
		}
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case "mv_exit_team_succ":
			onExitTeamSucc();
			break;
		case "mv_change_notice_succ":
			onChangeNoticeSucc();
			break;
		case "mv_get_team_interface_succ":
			onTeamInfoSucc();
			break;
		case "gm_player_team_update":
			onTeamInfoChange();
			break;
		case "mv_team_info_change":
			// Body is unboxed to int, so this notice must carry an int body or the cast throws.
			onSelfTeamInfoChangeSucc((int)note.Body);
			break;
		}
	}
	
	private void onSelfTeamInfoChangeSucc(int result)
	{
		if(result==0)
		{
			Common.ui.CloseAllPopUpWin();
			Common.ui.SwitchWin("UI/Team/TeamWin");
		}
	}
	
	private void onTeamInfoChange()
	{
		// Any non-zero message-update flag shows the tip marker, and zero hides it.
		bool isShowMsgTip=ClientSocketState.gm_player_msg_update==0?false:true;
		m_s_msg_tip.SetActive(isShowMsgTip);
	}
	
	private void onTeamInfoSucc()
	{
		m_txt_cysl.text=mTeamModel.teamInfoVO.teamNum;
		m_txt_lv.text=Lang.Get("txt_lv_tip")+mTeamModel.teamInfoVO.lv;
		m_txt_name.text=mTeamModel.teamInfoVO.name;
		m_txt_notice.text=mTeamModel.teamInfoVO.teamNotice;
		m_txt_rank.text=Lang.Get("m_txt_rank_tip",mTeamModel.teamInfoVO.rank);
		m_txt_zddz.text=mTeamModel.teamInfoVO.leaderName;
		// A maxExp of -1 shows exp over itself instead of a -1 cap, e.g. exp 500 gives "500/500".
		if(mTeamModel.teamInfoVO.maxExp==-1)
		{
			m_txt_zdgx.text=mTeamModel.teamInfoVO.exp+"/"+mTeamModel.teamInfoVO.exp;
		}else{
			m_txt_zdgx.text=mTeamModel.teamInfoVO.exp+"/"+mTeamModel.teamInfoVO.maxExp;
		}
	}
	
	private void onChangeNoticeSucc()
	{
		// Re-requests the interface data so the new notice text arrives through onTeamInfoSucc.
		mTeamModel.DoGetTeamInterfaceAsk();
	}
	
	private void onExitTeamSucc()
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("exit_team_succ_tip"));
		Common.ui.SwitchWin("UI/Team/TeamWin");
	}
	
	public override void OnShow(object data=null)
	{
		ClientSocketState.teamNewState=1;
		
		// Only a teamState of 1 gets the notice edit button.
		if(mInfoModel.selfRoleVO.teamState==1)
		{
			m_btn_notice.SetActive(true);
		}else{
			m_btn_notice.SetActive(false);
		}
		mTeamModel.DoGetTeamInterfaceAsk();
		onTeamInfoChange();
	}
	
	public override void OnHide()
	{
		
	}
}

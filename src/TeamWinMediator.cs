/*
 * Runs the team list window. callList shows either the create or the my-team button, depending on
 * whether teamId is -1, then asks TeamModel for the list. updateList rebuilds every row when the
 * reply arrives and indexes each row in mTeamDic by team id. Apply and cancel clicks send a
 * request and remember the team in handleTeamId; the matching reply sets that row's state to 1 or
 * 0 and redraws it. Server update notices can reload the list, toggle the message tip, or switch
 * to the team info window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;

public class TeamWinMediator : GWindow, INoticeResponder {
	public UnityEngine.GameObject m_btn_back;
	public UnityEngine.GameObject m_btn_msg;
	public UnityEngine.GameObject m_s_msg_tip;
	public UnityEngine.GameObject m_btn_create;
	public UnityEngine.GameObject m_btn_myteam;
	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;
	
	private TeamModel mTeamModel;
	private InfoModel mInfoModel;
	
	private readonly IList<string> _noticeList = new string[]{
		"mv_get_team_list_succ",
		"mv_create_team_succ",
		"mv_apply_team_back_succ",
		"mv_cancel_apply_team_succ",
		"gm_player_team_update",
		"mv_team_info_change"
	};
	
	
	/// <summary>
	/// One row per team id; rebuilt with the list and cleared on hide.
	/// </summary>
	private Dictionary<long,TeamItem> mTeamDic=new Dictionary<long,TeamItem>();
	
	private void Awake()
	{
		mInfoModel=Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mTeamModel=Common.facade.RetrieveModel("TeamModel") as TeamModel;
		
		UIEventListener.Get(m_btn_back).onClick=onBackClick;
		UIEventListener.Get(m_btn_create).onClick=onCreateClick;
		UIEventListener.Get(m_btn_myteam).onClick=onMyTeamClick;
		UIEventListener.Get(m_btn_msg).onClick=onMsgClick;
	}
	
	private void onMsgClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Msg/MsgWin");
	}
	
	private void onMyTeamClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Team/TeamInfoWin");
	}
	
	private void onCreateClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Team/CreateTeamPop");
	}
	
	private void onBackClick(GameObject go)
	{
		// Uses the same teamId -1 test as callList, so back leads to the main window exactly when
		// the create button is showing.
		if(mInfoModel.selfRoleVO.teamId==-1L)
		{
			Common.ui.SwitchWin("UI/Main/MainUIWin");
		}else{
			Common.ui.SwitchWin("UI/Team/TeamInfoWin");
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
		case "mv_get_team_list_succ":
			onTeamListSucc();
			break;
		case "mv_create_team_succ":
			onCreateTeamSucc();
			break;
		case "mv_apply_team_back_succ":
			onApplySucc();
			break;
		case "mv_cancel_apply_team_succ":
			onCancelApplySucc();
			break;
		case "gm_player_team_update":
			onTeamInfoChange();
			break;
		case "mv_team_info_change":
			onSelfTeamInfoChangeSucc((int)note.Body);
			break;
		}
	}
	
	private void onSelfTeamInfoChangeSucc(int result)
	{
		// Result 0 reloads the list and result 1 opens the team info window; any other value does
		// nothing.
		if(result==0)
		{
			callList();
		}else if(result==1)
		{
			Common.ui.SwitchWin("UI/Team/TeamInfoWin");
		}
	}
	
	private void onTeamInfoChange()
	{
		// Only a flag value of 1 reloads the list; the message tip is refreshed either way.
		if(ClientSocketState.gm_player_team_update==1)
		{
			callList();
		}
		bool isShowMsgTip=ClientSocketState.gm_player_msg_update==0?false:true;
		m_s_msg_tip.SetActive(isShowMsgTip);
	}
	
	/// <summary>
	/// Team id of the last apply or cancel request, read by both reply handlers; reset to 0 on
	/// hide.
	/// </summary>
	private long handleTeamId;
	
	private void onApplySucc()
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("apply_team_tip"));
		// The list may have been rebuilt without this team before the reply arrived.
		if(!mTeamDic.ContainsKey(handleTeamId)) return;
		TeamVO refershVO=mTeamDic[handleTeamId].vo;
		// Redrawing through the vo setter swaps the apply button for the cancel button.
		refershVO.state=1;
		mTeamDic[handleTeamId].vo=refershVO;
	}
	
	private void onCancelApplySucc()
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("cancel_apply_team_tip"));
		if(!mTeamDic.ContainsKey(handleTeamId)) return;
		TeamVO refershVO=mTeamDic[handleTeamId].vo;
		refershVO.state=0;
		mTeamDic[handleTeamId].vo=refershVO;
	}
	
	private void onCreateTeamSucc()
	{
		Common.ui.SwitchWin("UI/Team/TeamInfoWin");
	}
	
	private void onTeamListSucc()
	{
		updateList();
	}
	
	public override void OnShow(object data=null)
	{
		callList();
		onTeamInfoChange();
	}
	
	private void callList()
	{
		// Called from OnShow and from a result-0 notice, so both paths reset teamNewState and the
		// buttons before the list request.
		ClientSocketState.teamNewState=1;
		if(mInfoModel.selfRoleVO.teamId==-1L)
		{
			m_btn_create.SetActive(true);
			m_btn_myteam.SetActive(false);
		}else{
			m_btn_create.SetActive(false);
			m_btn_myteam.SetActive(true);
		}
		mTeamModel.DoGetTeamListAsk();
	}
	
	public override void OnHide()
	{
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		handleTeamId=0L;
		mTeamDic.Clear();
	}
	
	private void updateList()
	{
		m_scroll_view.ResetPos();
		mTeamDic.Clear();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		for(int i=0;i<mTeamModel.teamList.Count;i++)
		{
			TeamVO vo=mTeamModel.teamList[i];
			TeamItem item=Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Team/TeamItem").GetComponent<TeamItem>();
			// isHasTeam is set first because the vo setter reads it; a player with a team sees no
			// apply or cancel controls.
			item.isHasTeam=mInfoModel.selfRoleVO.teamId==-1L?false:true;
			item.vo=vo;
			
			UIEventListener.Get(item.m_btn_apply).onClick=onApplyClick;
			UIEventListener.Get(item.m_btn_cancel).onClick=onCancelClick;
			// Add throws if the list holds two teams with the same id.
			mTeamDic.Add(vo.id,item);
		}
		m_grid_list.repositionNow=true;
	}
	
	private void onCancelClick(GameObject go)
	{
		// The buttons must be direct children of the TeamItem object.
		TeamItem item=go.transform.parent.GetComponent<TeamItem>();
		TeamVO vo=item.vo;
		if(vo!=null)
		{
			// Only rows in state 1 can cancel and only rows in state 0 can apply, so a full team
			// in state 2 blocks both.
			if(vo.state==1)
			{
				mTeamModel.DoCancelApplyTeamAsk(vo.id);
				handleTeamId=vo.id;
			}
		}
	}
	
	private void onApplyClick(GameObject go)
	{
		TeamItem item=go.transform.parent.GetComponent<TeamItem>();
		TeamVO vo=item.vo;
		if(vo!=null)
		{
			if(vo.state==0)
			{
				mTeamModel.DoApplyTeamAsk(vo.id);
				handleTeamId=vo.id;
			}
		}
	}
}

/*
 * Lists the members of the player's team. OnShow asks TeamModel for the team info, and each
 * member-list notice rebuilds every row, destroying the previous children first. A row's kick
 * button goes through a confirm alert whose callback sends the removal request, and a removal
 * success re-issues the request OnShow makes. Clicking a row opens the social window for that
 * member's role id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;

public class TeamMumberWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_back;
	
	public UILabel m_txt_rank;//军团排名
	public UILabel m_txt_count;//成员数量
	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;
	
	private TeamModel mTeamModel;
	private InfoModel mInfoModel;
	
	/// <summary>
	/// Member picked for removal, held between the button click and the alert callback and cleared
	/// once the request is sent.
	/// </summary>
	private TeamMumberVO outvo;
	
	private readonly IList<string> _noticeList = new string[]{
		"mv_get_team_mumber_list_succ",
		"mv_remote_team_succ",
		"mv_team_info_change"
	};
	
	private void Awake()
	{
		mTeamModel=Common.facade.RetrieveModel("TeamModel") as TeamModel;
		mInfoModel=Common.facade.RetrieveModel("InfoModel") as InfoModel;
		
		UIEventListener.Get(m_btn_back).onClick=onBackClick;
	}
	
	private void onBackClick(GameObject go)
	{
		Common.ui.WinBack();
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case "mv_get_team_mumber_list_succ":
			onTeamNumberListSucc();
			break;
		case "mv_remote_team_succ":
			onRemoteTeamMumber();
			break;
		case "mv_team_info_change":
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
	
	private void onRemoteTeamMumber()
	{
		mTeamModel.DoGetTeamInfoAsk();
	}
	
	private void onTeamNumberListSucc()
	{
		updateList();
	}
	
	public override void OnShow(object data=null)
	{
		ClientSocketState.teamNewState=1;
		mTeamModel.DoGetTeamInfoAsk();
	}
	
	public override void OnHide()
	{
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
	}
	
	private void updateList()
	{
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		for(int i=0;i<mTeamModel.teamMumberList.Count;i++)
		{
			TeamMumberVO vo=mTeamModel.teamMumberList[i];
			TeamMumberItem item=Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Team/TeamMumberItem").GetComponent<TeamMumberItem>();
			item.vo=vo;
			// The kick button appears only when the player's teamState is 1, and never on the
			// player's own row.
			if(mInfoModel.selfRoleVO.teamState==1&&vo.roleId!=mInfoModel.selfRoleVO.roleId)
			{
				item.isShowOut=true;
			}else{
				item.isShowOut=false;
			}
			UIEventListener.Get(item.gameObject).onClick=onInfoClick;
			UIEventListener.Get(item.m_btn_out).onClick=onTeamOutClick;
		}
		m_grid_list.repositionNow=true;
		// Header counts come from selfTeamInfoVO, not from the number of rows built.
		m_txt_count.text=mTeamModel.selfTeamInfoVO.num+"/"+mTeamModel.selfTeamInfoVO.maxnum;
		m_txt_rank.text=mTeamModel.selfTeamInfoVO.rank.ToString();
	}
	
	private void onTeamOutClick(GameObject go)
	{
		// The kick button's direct parent must carry TeamMumberItem, or the vo read fails.
		outvo=go.transform.parent.GetComponent<TeamMumberItem>().vo;
		Alert.ShowAlert(callOutBack,Lang.Get("alert_out_team_tip"));
	}
	
	private void callOutBack(int isOk)
	{
		if(isOk==1)
		{
			mTeamModel.DoRemoveTeamAsk(outvo.roleId);
			outvo=null;
		}
	}
	
	private void onInfoClick(GameObject go)
	{
		TeamMumberVO vo=go.GetComponent<TeamMumberItem>().vo;
		if(vo!=null)
		{
			// The role id goes to the social window under the key roleId as its open data.
			Hashtable param=new Hashtable();
			param["roleId"]=vo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin",param);
		}
	}
}

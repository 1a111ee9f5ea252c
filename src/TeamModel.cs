/*
 * Keeps the client's team state and wraps the team requests sent to the game server. Do*Ask
 * methods only queue a request through Common.gServer.SendMsg. The answer arrives later as a
 * remote_notice_ notification, and NotifyHandler routes it to the matching on*Back method. Those
 * methods act mainly on a SUCCESS code: they store the parsed data in the fields behind the
 * read-only properties and then post an mv_ notification so views can read the new state. The VO
 * classes at the end turn server structures into the flat objects held here.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class TeamModel : Model, INoticeResponder
{
    public const string NAME = "TeamModel";
    /// <summary>
    /// Reply codes 1 and 0. onSendInviteResult treats 0 as one text and any other value, not only
    /// 1, as the other.
    /// </summary>
    public const int INVITE_AGREE = 1;
    public const int INVITE_DEIN = 0;

    /// <summary>
    /// Sixteen names, each with exactly one case in NotifyHandler; the two must be kept in step.
    /// </summary>
    private IList<string> _noticeList = new string[]{
		"remote_notice_CreateTeamBack",
		"remote_notice_GetTeamListBack",
		"remote_notice_ApplyTeamBack",
		"remote_notice_CancelApplyTeamBack",
		"remote_notice_ExitTeamBack",
		"remote_notice_RemoveTeamBack",
		"remote_notice_GetTeamInfoBack",
		"remote_notice_InviteTeamBack",
		"remote_notice_InviteResultBack",
		"remote_notice_SendInviteResult",
		"remote_notice_GetTeamInterfaceBack",
		"remote_notice_GetTeamShopBack",
		"remote_notice_BuyTeamShopBack",
		"remote_notice_GetTeamBattleGroupBack",
		"remote_notice_ChangeNoticeBack",
		"remote_notice_PushTeamMessageResult",
        };

    public TeamModel()
    {
        Common.facade.RegisterResponder(this);
    }

    /// <summary>
    /// Stays 0 until a team shop reply succeeds; only onGetTeamShopBack writes it.
    /// </summary>
    private int mTeamExp;
    /// <summary>
    /// The properties hand out the live objects. The self info and team info objects are replaced
    /// on each reply, so a caller that kept an old reference sees old data. The two lists are
    /// cleared and refilled in place, so a kept list reference sees the new content.
    /// </summary>
    public SelfTeamInfoVO selfTeamInfoVO
    {
        get { return mSelfTeamInfoVO; }
    }

    public List<TeamVO> teamList
    {
        get { return mTeamList; }
    }

    public List<TeamMumberVO> teamMumberList
    {
        get { return mTeamMumberList; }
    }

    public TeamInfoVO teamInfoVO
    {
        get { return mTeamInfoVO; }
    }

    public int teamExp
    {
        get { return mTeamExp; }
    }


    private SelfTeamInfoVO mSelfTeamInfoVO = new SelfTeamInfoVO();
    private List<TeamVO> mTeamList = new List<TeamVO>();
    private List<TeamMumberVO> mTeamMumberList = new List<TeamMumberVO>();
    private TeamInfoVO mTeamInfoVO = new TeamInfoVO();



    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    /// <summary>
    /// Note types not in the switch fall through and are ignored.
    /// </summary>
    public void NotifyHandler(INotification note)
    {
		switch(note.Type)
		{
	        case "remote_notice_CreateTeamBack":
	             onCreateTeamBack(note.Body as RemoteMessageVO);
	            break;
	
	        // 查看可以加入的战队
	        case "remote_notice_GetTeamListBack":
	            onGetTeamListBack(note.Body as RemoteMessageVO);
	             break;
	
	        // 申请加入战队
	        case "remote_notice_ApplyTeamBack":
	             onApplyTeamBack(note.Body as RemoteMessageVO);
	             break;
	
	        // 取消申请加入战队
	        case "remote_notice_CancelApplyTeamBack":
	             onCancelApplyTeamBack(note.Body as RemoteMessageVO);
	             break;
	
	        // 退出战队
	        case "remote_notice_ExitTeamBack":
	            onExitTeamBack(note.Body as RemoteMessageVO);
	             break;
	
	        // 队长踢人
	        case "remote_notice_RemoveTeamBack":
	            onRemoveTeamBack(note.Body as RemoteMessageVO);
	             break;
	
	        // 查看战队成员列表
	        case "remote_notice_GetTeamInfoBack":
	            onGetTeamInfoBack(note.Body as RemoteMessageVO);
	             break;
	
	        // 队长邀请加入战队
	        case "remote_notice_InviteTeamBack":
	            onInviteTeamBack(note.Body as RemoteMessageVO);
	             break;
	        //收到邀请入队申请推送
	        case "remote_notice_InviteResultBack":
	            onInviteResultBack(note.Body as RemoteMessageVO);
	             break;
	        //回复邀请入队申请结果
	        case "remote_notice_SendInviteResult":
	            onSendInviteResult(note.Body as RemoteMessageVO);
	             break;
	
	        case "remote_notice_GetTeamInterfaceBack":
	            onGetTeamInterfaceBack(note.Body as RemoteMessageVO);
	            break;
	
	        case "remote_notice_GetTeamShopBack":
	            onGetTeamShopBack(note.Body as RemoteMessageVO);
	             break;
	
	        case "remote_notice_BuyTeamShopBack":
	             onBuyTeamShopBack(note.Body as RemoteMessageVO);
	             break;
	
	        case "remote_notice_GetTeamBattleGroupBack":
	             onGetTeamBattleGroupBack(note.Body as RemoteMessageVO);
	                        break;
			
			// 改变战队公告
			case "remote_notice_ChangeNoticeBack":
				 onChangeNoticeBack(note.Body as RemoteMessageVO);
				break;
			//队伍状态改变推送
			case "remote_notice_PushTeamMessageResult":
				 onPushTeamMessageResult(note.Body as RemoteMessageVO);
				 break;	
		}
    }
	
	//队伍状态改变通知
	private void onPushTeamMessageResult(RemoteMessageVO data)
	{
		// On success the push's result value is forwarded unchanged as the body of
		// mv_team_info_change.
		GS2CPushTeamMessageResult msg = data.MsgData as GS2CPushTeamMessageResult;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
			Common.facade.SendNotification("mv_team_info_change", msg.result);
        }
	}

	//改变战队公告
	private void onChangeNoticeBack(RemoteMessageVO data)
	{
        // One of the two handlers here that also posts a failure notification, so a listener
        // learns of both outcomes; the error tip itself comes from GameServer.
        if (data.ErrorCode == ErrorCode.SUCCESS)
        	Common.facade.SendNotification("mv_change_notice_succ");
		else 
			Common.facade.SendNotification("mv_change_notice_fail");
	}
	public void DoChangeNoticeAsk(string notice)
	{
		Common.gServer.SendMsg(new C2GSChangeNoticeAsk(notice));
	}


    //获取战队约战队伍返回
    private void onGetTeamBattleGroupBack(RemoteMessageVO data)
    {
        // Posts without reading MsgData, so nothing about the battle groups is stored in this
        // model.
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_get_team_battle_group_succ");
        }
    }

    /// <summary>
    /// 请求获取战队约战队伍
    /// </summary>
    public void DoGetTeamBattleGroupAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamBattleGroupAsk());
    }

    // 兑换战队商城物品信息返回
    private void onBuyTeamShopBack(RemoteMessageVO data)
    {
        // Success and failure each post their own notification with no body.
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_buy_team_shop_succ");
        }
        else
        {
            Common.facade.SendNotification("mv_buy_team_shop_fail");
        }
    }

    /// <summary>
    /// 请求兑换战队商城物品信息
    /// </summary>
    public void DoBuyTeamShopAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSBuyTeamShopAsk(id));
    }
	
	//获取战队商店信息返回
	private void onGetTeamShopBack(RemoteMessageVO data)
	{
		GS2CGetTeamShopBack msg = data.MsgData as GS2CGetTeamShopBack;
		// Only the team experience is kept from the shop reply, and the notification carries no
		// body.
		if(data.ErrorCode == ErrorCode.SUCCESS)
		{
		    mTeamExp = msg.teamExp;
			Common.facade.SendNotification("mv_get_team_shop_succ");
		}
	}
	
	/// <summary>
	/// 请求获取战队商店信息
	/// </summary>
	public void DoGetTeamShopAsk()
	{
		Common.gServer.SendMsg(new C2GSGetTeamShopAsk());	
	}
	
	//战队信息返回
    private void onGetTeamInterfaceBack(RemoteMessageVO data)
    {
        GS2CGetTeamInterfaceBack msg = data.MsgData as GS2CGetTeamInterfaceBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Replaces the whole TeamInfoVO; TeamInfoVO.Parse also works out maxExp from the
            // static level table.
            mTeamInfoVO = TeamInfoVO.Parse(msg.teamInterface);
            Common.facade.SendNotification("mv_get_team_interface_succ");
        }
      
    }

    /// <summary>
    /// 请求战队信息
    /// </summary>
    public void DoGetTeamInterfaceAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamInterfaceAsk());
    }

    //玩家回复战队入队请求返回
    private void onSendInviteResult(RemoteMessageVO data)
    {
        GS2CSendInviteResult msg = data.MsgData as GS2CSendInviteResult;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // A state of 0 picks the first text and any other value picks the second. The tip
            // names the replying player and is shown directly, with no notification posted.
            string result = msg.state == 0 ? Lang.Get("msg_handle_state_0") : Lang.Get("msg_handle_state_1");
            Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("msg_handle_tip", msg.nickname ,result));      
        }
    }

    //战队邀请入队回应请求返回
    private void onInviteResultBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_invite_result_succ");
        }
    }

    /// <summary>
    /// 请求战队邀请入队回应请求
    /// </summary>
    public void DoInviteResultAsk(long roleId ,int state)
    {
        Common.gServer.SendMsg(new C2GSInviteResultAsk(roleId,state));
    }
    //战队邀请入队请求返回
    private void onInviteTeamBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_invite_team_succ");
        }
    }

    /// <summary>
    /// 请求战队邀请入队请求
    /// </summary>
    public void DoInviteTeamAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSInviteTeamAsk(roleId));
    }
    
    //获取战队玩家列表
    private void onGetTeamInfoBack(RemoteMessageVO data)
    {
        // MsgData is read with as, so msg is null if the body is of another type; it is only used
        // inside the success branch.
        GS2CGetTeamInfoBack msg = data.MsgData as GS2CGetTeamInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
			// A fresh object each time, so nothing from an older reply stays in the self info.
			mSelfTeamInfoVO = new SelfTeamInfoVO();
			mSelfTeamInfoVO.captainId = msg.roleId;
			mSelfTeamInfoVO.captainName = msg.leaderName;
			mSelfTeamInfoVO.rank = msg.rank;
			mSelfTeamInfoVO.num = msg.num;
			mSelfTeamInfoVO.maxnum = msg.numMax;
			// The member list is cleared first, so an empty teamInfo leaves it empty and the
			// notification still goes out.
			mTeamMumberList.Clear();
			for(int i = 0;i < msg.teamInfo.Count;i++)
			{
				TeamMumberVO vo = TeamMumberVO.Parse(msg.teamInfo[i]);
				// A member is marked captain when its roleId equals the reply's roleId, the same
				// value stored as captainId. For example, captain 7 with members 7 and 9 gives
				// true, then false.
				if(vo.roleId == msg.roleId)
					vo.isCaptain = true;
				else
					vo.isCaptain = false;
				mTeamMumberList.Add(vo);
			}
			
			
			Common.facade.SendNotification("mv_get_team_mumber_list_succ");
        }
      
    }

    /// <summary>
    /// 请求获取战队玩家列表
    /// </summary>
    public void DoGetTeamInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamInfoAsk());
    }

    //队长踢人请求返回
    private void onRemoveTeamBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_remote_team_succ");
        }
    }

    /// <summary>
    /// 请求队长踢人
    /// </summary>
    public void DoRemoveTeamAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSRemoveTeamAsk(roleId));
    }


    //退出战队请求返回
    private void onExitTeamBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_exit_team_succ");
        }
    }

    /// <summary>
    /// 请求退出战队
    /// </summary>
    public void DoExitTeamAsk()
    {
        Common.gServer.SendMsg(new C2GSExitTeamAsk());
    }

    //请求队长审核玩家入队申请
    public void DoAuditTeamAsk(long msgId, int state)
    {
        Common.gServer.SendMsg(new C2GSAuditTeamAsk(msgId,state));
    }
    
    //取消入队请求返回
    private void onCancelApplyTeamBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_cancel_apply_team_succ");
        }
    }

    /// <summary>
    /// 请求取消入队
    /// </summary>
    public void DoCancelApplyTeamAsk(long teamId)
    {
        Common.gServer.SendMsg(new C2GSCancelApplyTeamAsk(teamId));
    }

    //入队请求返回
    private void onApplyTeamBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_apply_team_back_succ");
        }
    }

    /// <summary>
    /// 请求入队
    /// </summary>
    public void DoApplyTeamAsk(long teamId)
    {
        Common.gServer.SendMsg(new C2GSApplyTeamAsk(teamId));
    }

    //创建战队返回
    private void onCreateTeamBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_create_team_succ");
        }
    }

    /// <summary>
    /// 请求创建战队
    /// </summary>
    public void DoCreateTeamAsk(String teamname,int type)
    {
        // The team name and type go into the request as given, with no check on the client.
        Common.gServer.SendMsg(new C2GSCreateTeamAsk(teamname,type));
    }

    //查看可以加入的战队返回
    private void onGetTeamListBack(RemoteMessageVO data)
    {
        GS2CGetTeamListBack msg = data.MsgData as GS2CGetTeamListBack;
        if(data.ErrorCode == ErrorCode.SUCCESS)
        {
			// Rebuilt from scratch in the order the server sent; an empty teamList leaves the list
			// empty.
			mTeamList.Clear();
    	    for (int i = 0; i < msg.teamList.Count;i++ )
    	    {
				TeamVO vo = TeamVO.Parse(msg.teamList[i]);
				mTeamList.Add(vo);
    	    }
			//刷新队伍列表
			Common.facade.SendNotification("mv_get_team_list_succ");
        }
      
    }

    /// <summary>
    /// 请求查看可以加入的战队
    /// </summary>
    public void DoGetTeamListAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamListAsk());
    }


}

/// <summary>
/// Filled only by onGetTeamInfoBack; num and maxnum copy the reply's num and numMax.
/// </summary>
public class SelfTeamInfoVO
{
	public long captainId;
	public string captainName = string.Empty;
	public int rank;
	public int num;
	public int maxnum;
	
	public SelfTeamInfoVO(){}
}


/// <summary>
/// Built by Parse from the team interface reply and held in mTeamInfoVO.
/// </summary>
public class TeamInfoVO
{
    public string name = string.Empty;
    public string leaderName  = string.Empty;
    public int lv;
    public int rank;
    public int exp;
    public string teamNum = string.Empty;
    public string teamNotice = string.Empty;
    public int maxExp;

    public static TeamInfoVO Parse(StTeamInterface st)
    {
        TeamInfoVO vo = new TeamInfoVO();
        vo.lv = st.teamLevel;
        vo.name = st.teamName;
        vo.rank = st.teamRank;
        vo.exp = st.teamExp;
        vo.leaderName = st.leaderName;
        vo.teamNum = st.teamNum;
        vo.teamNotice = st.teamNotice;

        // maxExp is the exp of the next level's row in mStaticTeamGrowDic. For example, level 3
        // reads the row for 4, and a level with no next row gets -1.
        if (StaticDataModel.mStaticTeamGrowDic.ContainsKey(st.teamLevel + 1))
        {
            vo.maxExp = StaticDataModel.mStaticTeamGrowDic[st.teamLevel+1].exp;
        }
        else
        {
            vo.maxExp = -1;
        }

        return vo;
       
    }

    
}

public class TeamMumberVO
{
    public long roleId;
    public string nick = string.Empty;
    public int lv;
    public int roomType;
    public int state;
	public bool isCaptain;

    public static TeamMumberVO Parse(StTeamInfo st)
    {
        TeamMumberVO vo = new TeamMumberVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.lv = st.lv;
        // roomType takes the structure's state field and state takes its online field, so readers
        // of state get the online value.
        vo.roomType = st.state;
        vo.state = st.online;
        return vo;
    }
    
}

public class TeamStoreRoleVO
{
    public int id;
    public AvatarVO avatar = new AvatarVO();
    public TeamShopStaticVO local = new TeamShopStaticVO();

    /// <summary>
    /// The id comes from the shop row; the avatar and row passed in replace the defaults created by
    /// the field initialisers.
    /// </summary>
    public static TeamStoreRoleVO Parse(TeamShopStaticVO localvo, AvatarVO avo)
    {
        TeamStoreRoleVO vo = new TeamStoreRoleVO();
        vo.id = localvo.id;
        vo.avatar = avo;
        vo.local = localvo;

        return vo;
    }
    
}


public class TeamVO
{
    public long id;
    public string teamName = string.Empty;
    public long captainId;
    public string captainName = string.Empty;
    public int maxnum;
    public int curnum;
    public int state ;
	public int rank;
    /// <summary>
    /// captainId comes from teamleader and curnum from num; the other fields copy across by
    /// matching names.
    /// </summary>
    public static TeamVO Parse(StTeam st)
    {
        TeamVO vo = new TeamVO();
        vo.id = st.teamId;
        vo.teamName = st.teamname;
        vo.captainName = st.leaderName;
        vo.captainId = st.teamleader;
        vo.curnum = st.num;
        vo.maxnum = st.maxNum;
        vo.state = st.state;
		vo.rank = st.rank;
        return vo;
    }

   
}

/*
 * Holds the client's copy of battle and team-lobby state and keeps it current from server notices.
 * The constructor registers the object with Common.facade. NotifyHandler then routes each incoming
 * notice to an on... handler. Most handlers check ErrorCode, update the fields and send an
 * "mv_..." notification so views can read the fields. The Do... methods build request messages and
 * send them through Common.gServer. A room push or watch reply fills sendToGS and the battle
 * address, then reconnects and sends the enter-room request. BeginPlay clears the per-battle
 * collections and sets the in-battle flag, which GameEnd, PlayerDead, QuitGame and VHModeReward
 * clear again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

/// <summary>
/// Implements INoticeResponder so the facade can ask which notice names this model wants
/// (NotificationList) and deliver them to NotifyHandler.
/// </summary>
public class BattleModel : Model,INoticeResponder {
	public const string NAME = "BattleModel";
	 /// <summary>
	 /// Players in view, keyed by player id. onNewUserPush adds or overwrites entries and
	 /// onBeginPlayBack empties the dictionary.
	 /// </summary>
	 private Dictionary<long, PlayerVO> mPlayerDic = new Dictionary<long, PlayerVO> ();
	 /// <summary>
	 /// Every ball the client currently knows, keyed by ball id. updateSporeVO adds or replaces
	 /// entries, updatePlayer removes them, and onBeginPlayBack clears the dictionary.
	 /// </summary>
	 private Dictionary<int, SporeMoveVO> mSporeVODic = new Dictionary<int, SporeMoveVO> ();
	 /// <summary>
	 /// The spores in mSporeVODic whose playerId equals mSelfRoleId, kept in step by updateSporeVO
	 /// (type 0) and updatePlayer (type 1).
	 /// </summary>
	 private List<SporeMoveVO> mSelfSporeList = new List<SporeMoveVO> ();
	 private List<BattleOverVO> mBattleOverList = new List<BattleOverVO> ();
	 private List<TeamBattleVO> mTeamBattleList = new List<TeamBattleVO> ();
	 private List<TeamBattleMumberVO> mTeamBattleMumberList = new List<TeamBattleMumberVO> ();
	 /// <summary>
	 /// Public list that only onBeInvitedPush appends to; nothing in this class removes entries, so
	 /// a consumer must prune it.
	 /// </summary>
	 public List<InviteVO> beInvitedList = new List<InviteVO> ();
	/// <summary>
	/// Role id from the role-info replies. It goes into sendToGS.roleId, unlike mSelfRoleId, which
	/// comes from the battle server's room and begin-play messages.
	/// </summary>
	private long selfGameId;
	 private bool mIsInBattle = false;
	 /// <summary>
	 /// The server's endTime from BeginPlay; battleLeftTimeTick holds realtimeSinceStartup at the
	 /// moment it arrived, so readers can work out how much time has passed since.
	 /// </summary>
	 public long battleLeftTime = 0;
	 public float battleLeftTimeTick = 0;
	 private long mSelfRoleId = 0;
	 public bool isWatchGame;
	 private long mClientTime = 0;
	 /// <summary>
	 /// Skill cooldown and the realtimeSinceStartup when it was set, written by both
	 /// onBeginPlayBack and onCastSkillBack.
	 /// </summary>
	 private int mSkillCd =0;
	 private float mSkillCdTick = 0;
	 private int mSelfWeight = 0;
	 /// <summary>
	 /// Room type of the last join, begin-play or watch request, or tz after a completed group.
	 /// DoJoinBattleAsk leaves it unchanged for lx and kx.
	 /// </summary>
	 public ERoomType lastRoomType;

	 
	 public BattleModel(){
		Common.facade.RegisterResponder(this);
	}


	public bool isInBattle {
		get { return mIsInBattle; }
	}

	public long selfRoleId {
		get{
			return mSelfRoleId;
		}
	}

	public Dictionary<long, PlayerVO> playerDic {
		get { return mPlayerDic; }
	}

	public Dictionary<int, SporeMoveVO> sporeVODic {
		get { return mSporeVODic; }
	}

	public List<SporeMoveVO> selfSporeList {
		get { return mSelfSporeList; }
	}

	/// <summary>
	/// Finds the entry by a linear search on id. With type 0 it replaces the match in place or
	/// appends mvo when there is none: for ids [3,7], id 7 replaces index 1 and id 9 gives [3,7,9].
	/// With type 1 the match is only remembered in the loop and removed after it, so the list is
	/// not edited mid-iteration.
	/// </summary>
	private void updateSelfList(SporeMoveVO mvo,int type = 0){
		//isFound 记录是否有匹配的对象
		bool isFound = false;
		SporeMoveVO toRemove = null;
		for (int i = 0; i < mSelfSporeList.Count; i ++) {
			if(mvo.id == mSelfSporeList[i].id){
				isFound = true;
				if(type == 0){//type 为0时 更新 type为1时删除
					mSelfSporeList[i] = mvo;
				}else if(type == 1){
					toRemove = mSelfSporeList[i];
				}
				break;
			}
		}
		//没找到匹配对象则新加入
		if(!isFound){
			mSelfSporeList.Add(mvo);
		}
		//存在则删除
		if(type == 1 && toRemove != null){
			mSelfSporeList.Remove(toRemove);
		}
	}

	 public List<BattleOverVO> battleOvreList {
		get{
			return mBattleOverList;
		}
	}

	 public List<TeamBattleVO> teamBattleList {
		get{
			return mTeamBattleList;
		}
	}

	public List<TeamBattleMumberVO> teamBattleMumberList {
		get{
			return mTeamBattleMumberList;
		}
	}


	public long clientTime {
		get{
			return mClientTime;
		}
	}

	public int skillcd {
		get{
			return mSkillCd;
		}
	}

	public float skillCdTick {
		get{
			return mSkillCdTick;
		}
	}

	public int selfWeight {
		get{
			return mSelfWeight;
		}
	}

	/// <summary>
	/// Notice names this model asks the facade for; NotificationList hands back this same instance.
	/// </summary>
	IList<string> _noticeList = new string[]{
		"remote_notice_RoleInfoBack",
		"remote_notice_RefreshRoleInfoBack",
		"remote_notice_BeginPlayBack",
		"remote_notice_PingBack",
		"remote_notice_NewUserPush",
		"remote_notice_FrameInfoPush",
		"remote_notice_SplitBack",
		"remote_notice_ShotBack",
		"remote_notice_CastSkillBack",
		"remote_notice_GameEnd",
		"remote_notice_PlayerDead",
		"remote_notice_JoinBattleBack",
		"remote_notice_InviteGroupBack",
		"remote_notice_BeInvite",
		"remote_notice_AcceptGroupBack",
		"remote_notice_CompleteGroup",
		"remote_notice_GetAllowGroupBack",
		"remote_notice_SendCaptain",
		"remote_notice_RandomTeam",
		"remote_notice_ExitGroupBack",
		"remote_notice_GroupTeamDissolution",
		"remote_notice_QuitGameBack",
		"remote_notice_TeamInfoList",
		"remote_notice_LoginBack",
		"remote_notice_RebornBack",
		"remote_notice_PushRoomInfo",
		"remote_notice_ResendEnterRoom",
		"remote_notice_VHModeReward",
		"remote_notice_VHModeLifeInfo",
		"remote_notice_KillInfoBroadCast",
		"remote_notice_PlayerKillNum",
		"remote_notice_KillNumBroadCast",
		"remote_notice_EnterRoomBack",
		"remote_notice_WatchGame",
		"remote_notice_WatcherNum"
	};
	
	
	
	public IList<string> NotificationList() {
		return _noticeList;
	}
	
	/// <summary>
	/// Routes by note.Type. Every handler except onLoginback receives the body cast with as to
	/// RemoteMessageVO.
	/// </summary>
	public void NotifyHandler(INotification note){
		switch(note.Type)
		{
			case "remote_notice_RoleInfoBack":
			onRoleInfoBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_RefreshRoleInfoBack":
			onRefreshRoleInfoBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_BeginPlayBack":
			onBeginPlayBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_PingBack":
			onPingBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_NewUserPush":
			onNewUserPush(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_FrameInfoPush":
			onFrameInfoPush(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_SplitBack":
			onSplitBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_ShotBack":
			onShotBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_CastSkillBack":
			onCastSkillBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_GameEnd":
			onGameEnd(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_PlayerDead":
			onPlayerDead(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_InviteGroupBack":
			onInviteGroupBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_BeInvite":
			onBeInvitedPush(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_AcceptGroupBack":
			onAcceptGroupBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_CompleteGroup":
			onCompleteGroup(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_GetAllowGroupBack":
			onGetAllowGroupBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_SendCaptain":
			onSendCaptian(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_ExitGroupBack":
			onExitGroupBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_GroupTeamDissolution":
			onGroupTeamDissolution(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_QuitGameBack":
			onQuitGameBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_LoginBack":
			onLoginback();
			break;
			case "remote_notice_TeamInfoList":
			onTeamInfoList(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_RebornBack":
			onRebornBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_PushRoomInfo":
			onPushRoomInfo(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_ResendEnterRoom":
			onResendEnterRoom(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_VHModeReward":
			onVHModeReward(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_VHModeLifeInfo":
			onVHModeLifeInfo(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_EnterRoomBack":
			onEnterRoomBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_KillInfoBroadCast":
			onKillInfoBroadCast(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_PlayerKillNum":
			onPlayerKillNum(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_KillNumBroadCast":
			onKillNumBroadCast(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_WatchGame":
			onWatchGameBack(note.Body as RemoteMessageVO);
			break;
			case "remote_notice_WatcherNum":
			onWatcherNum(note.Body as RemoteMessageVO);
			break;
		}
	}

	/// <summary>
	/// Refreshes selfGameId, the role id later copied into sendToGS, the same way onRoleInfoBack
	/// does.
	/// </summary>
	private void onRefreshRoleInfoBack(RemoteMessageVO data){
		GS2CRefreshRoleInfoBack vo = data.MsgData as GS2CRefreshRoleInfoBack;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			selfGameId = vo.roleInfo.roleid;
		}
	}

	/// <summary>
	/// Forwards only the watcher count, as a string, to the views.
	/// </summary>
	private void onWatcherNum(RemoteMessageVO data){
		GS2CWatcherNum vo = data.MsgData as GS2CWatcherNum;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			Common.facade.SendNotification("mv_watch_num_succ" ,vo.watcherBum.ToString());
		}
	}

	/// <summary>
	/// Same setup as onPushRoomInfo, but it turns watch mode on and puts the watched role id into
	/// sendToGS.type instead of -1. sendToGS and the address must be filled before
	/// DoLinkBattleServer and DoEnterRoomAsk, because both read those fields.
	/// </summary>
	private void onWatchGameBack(RemoteMessageVO data){
		GS2CWatchGame vo = data.MsgData as GS2CWatchGame;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			isWatchGame = true;
			mSelfRoleId = vo.roleId;
			sendToGS.roleId = selfGameId;
			sendToGS.roomId = vo.roomId;
			sendToGS.key = string.Empty;
			sendToGS.type = vo.roleId;
			gameIP = vo.ip;
			gamePort = vo.port;
			DoLinkBattleServer();
			DoEnterRoomAsk();
		}
	}

	/// <summary>
	/// Records the room type before sending, because the reply handler does not set it.
	/// </summary>
	public void DoWatchGameAsk(long roleId,ERoomType roomtype){
		lastRoomType = roomtype;
		C2GSWatchGame vo = new C2GSWatchGame(roleId);
		Common.gServer.SendMsg(vo);
	}

	private void onRoleInfoBack(RemoteMessageVO data){
		GS2CRoleInfoBack vo = data.MsgData as GS2CRoleInfoBack;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			selfGameId = vo.role.roleid;
		}
	}
	#region 上线
	/// <summary>
	/// Kill ranking keyed by player id. It builds up across broadcasts within a battle and is
	/// cleared by onBeginPlayBack.
	/// </summary>
	private Dictionary<long,VHGameRankInfoVO> mVhRankKillDic = new Dictionary<long,VHGameRankInfoVO>();
	public Dictionary<long,VHGameRankInfoVO> vhRankKillDic{
		get{
			return mVhRankKillDic;
		}
	}
	/// <summary>
	/// Merges the broadcast into the ranking. A known id keeps its object and gets killNum from
	/// info.size, while an unknown id is parsed fresh. Views receive only this broadcast's entries:
	/// with {5} stored and {5,8} broadcast, both store and payload become {5,8}. A later broadcast
	/// of {8} sends {8} while the store stays {5,8}.
	/// </summary>
	private void onKillNumBroadCast(RemoteMessageVO data){
		GS2CKillNumBroadCast vo = data.MsgData as GS2CKillNumBroadCast;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			Dictionary<long,VHGameRankInfoVO> tmpkillDic = new Dictionary<long, VHGameRankInfoVO>();
			for (int i = 0; i < vo.killInfos.Count; i ++) {
				VHGameRankInfoVO rankvo;
				StVHGameRankInfo info = vo.killInfos[i];
				if(!mVhRankKillDic.ContainsKey(info.id)){
					rankvo = VHGameRankInfoVO.Parse(info);
				}else{
					rankvo = mVhRankKillDic[info.id];
					rankvo.killNum = info.size;
				}
				mVhRankKillDic[info.id] = rankvo;
				tmpkillDic[info.id] = rankvo;
			}
			Common.facade.SendNotification("mv_kill_num_broad_cast",tmpkillDic);
		}
	}
	private void onPlayerKillNum(RemoteMessageVO data){
		GS2CPlayerKillNum vo = data.MsgData as GS2CPlayerKillNum;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			Common.facade.SendNotification("mv_player_kill_num",vo.killNum.ToString());
		}
	}


	/// <summary>
	/// Reused buffer that is cleared on each broadcast and by clearTeamInfo. The same instance is
	/// sent as the payload, so receivers should copy it if they keep it.
	/// </summary>
	private List<KillInfoMsgVO> killList = new List<KillInfoMsgVO>();
	private void onKillInfoBroadCast(RemoteMessageVO data){
		GS2CKillInfoBroadCast vo = data.MsgData as GS2CKillInfoBroadCast;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			killList.Clear();
			for (int i = 0; i < vo.killInfos.Count; i ++) {
				killList.Add(KillInfoMsgVO.Parse(vo.killInfos[i]));
			}
			Common.facade.SendNotification("mv_kill_info_broad_cast",killList);
		}
	}

	/// <summary>
	/// Acts only on the two room-gone error codes; a success or any other code is ignored here.
	/// </summary>
	private void onEnterRoomBack(RemoteMessageVO data){
		if(data.ErrorCode == ErrorCode.ROOM_HAS_END || data.ErrorCode == ErrorCode.TARGET_HAS_NO_ROOM){
			Common.facade.SendNotification("mv_room_has_end");
		}

	}

	private List<RewardDropVO> mRewardItems = new List<RewardDropVO>();
	public List<RewardDropVO> rewardItems {
		get{
			return mRewardItems;
		}
	}

	/// <summary>
	/// Replaces the reward items, packs the summary under the Hashtable keys the receiver reads,
	/// and marks the battle as over before notifying.
	/// </summary>
	private void onVHModeReward(RemoteMessageVO data){
		GS2CVHModeReward vo = data.MsgData as GS2CVHModeReward;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			mRewardItems.Clear();
			for (int i = 0; i < vo.item.Count; i ++) {
				RewardDropVO dropvo = RewardDropVO.Parse(vo.item[i]);
				mRewardItems.Add(dropvo);
			}
			Hashtable tmptable = new Hashtable();
			tmptable["time"] = vo.time;
			tmptable["killNum"] = vo.killNum;
			tmptable["coin"] = vo.coin;
			tmptable["exp"] = vo.exp;
			tmptable["rank"] = vo.rank;
			mIsInBattle = false;
			Common.facade.SendNotification("mv_vh_mode_reward_succ",tmptable);
		}
	}
	public void DoGetVHModeRewardAsk(){
		C2GSVHModeReward vo = new C2GSVHModeReward();
		Common.gServer.SendMsg(vo);
	}

	/// <summary>
	/// Last life count from onVHModeLifeInfo; it is not reset on begin play.
	/// </summary>
	private int mGsLife;
	public int gsLife{
		get{
			return mGsLife;
		}
	}
	private void onVHModeLifeInfo(RemoteMessageVO data){
		GS2CVHModeLifeInfo vo = data.MsgData as GS2CVHModeLifeInfo;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			mGsLife = vo.life;
			Common.facade.SendNotification("mv_vh_mode_life_info_succ",vo.life.ToString());
		}
	}

	/// <summary>
	/// Sends whatever sendToGS holds at call time. isfirst is passed to SendMsg and is true only
	/// when called from DoBattleReLogin.
	/// </summary>
	public void DoEnterRoomAsk(bool isfirst = false){
		C2GSEnterRoomAsk vo = new C2GSEnterRoomAsk(sendToGS);
		Common.gServer.SendMsg(vo,isfirst);
	}

	/// <summary>
	/// Reconnects only if the link is down, then re-enters the room only while mIsInBattle is set.
	/// Outside a battle it just restores the connection.
	/// </summary>
	public void DoBattleReLogin(){
		if(!Common.gServer.isConnected){
			DoLinkBattleServer();
		}
		if(mIsInBattle){
			DoEnterRoomAsk(true);
		}
	}


	/// <summary>
	/// Changes only roomId and roleId. key and type keep the values set by the last room push or
	/// watch reply.
	/// </summary>
	private void onResendEnterRoom(RemoteMessageVO data){
		GS2CResendEnterRoom vo = data.MsgData as GS2CResendEnterRoom;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			sendToGS.roomId = vo.roomId;
			sendToGS.roleId = selfGameId;
			DoEnterRoomAsk();
		}
	}

	/// <summary>
	/// Battle server address and enter-room payload, filled by onPushRoomInfo or onWatchGameBack.
	/// Until one of them runs, the address is empty and the port is 0.
	/// </summary>
	string gameIP = string.Empty;
	private int gamePort;
	StEnterRoom sendToGS = new StEnterRoom();
	/// <summary>
	/// Normal play path: watch mode off and type -1. The payload and address are set before the
	/// reconnect and the enter-room request use them.
	/// </summary>
	private void onPushRoomInfo(RemoteMessageVO data){
		GS2CPushRoomInfo vo = data.MsgData as GS2CPushRoomInfo;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			isWatchGame = false;
			mSelfRoleId = vo.roleId;
			sendToGS.roleId = selfGameId;
			sendToGS.roomId = vo.roomId;
			sendToGS.key = string.Empty;
			sendToGS.type = -1L;
			gameIP = vo.ip;
			gamePort = vo.port;
			DoLinkBattleServer();
			DoEnterRoomAsk();
		}
	}


	/// <summary>
	/// Raises isConnecting, closes the current link and connects to gameIP:gamePort. The address is
	/// recorded in Common.lastIP and lastPort and isContentBattle is set.
	/// </summary>
	public void DoLinkBattleServer()
	{
		Common.gServer.isConnecting = true;
		Common.gServer.Close();
		Common.gServer.Connect(gameIP,gamePort,false);
		Common.lastIP = gameIP;
		Common.lastPort = gamePort;
		Common.isContentBattle = true;
	}

	private void onRebornBack(RemoteMessageVO data){
	}


	public void DoRebornAsk(){
		C2GSRebornAsk vo = new C2GSRebornAsk();
		Common.gServer.SendMsg(vo);
	}
	/// <summary>
	/// Team ranking keyed by team id; it is merged by onTeamInfoList and cleared by
	/// onBeginPlayBack.
	/// </summary>
	private Dictionary<int, TeamGameRankVO> mTeamInfoDic = new Dictionary<int, TeamGameRankVO> ();
	public Dictionary<int, TeamGameRankVO> teamInfoDic {
		get{
			return mTeamInfoDic;
		}
	}
	/// <summary>
	/// Same merge as the kill ranking. Existing teams keep their object and only their size is
	/// refreshed. No ErrorCode check happens here.
	/// </summary>
	private void onTeamInfoList(RemoteMessageVO data){
		GS2CTeamInfoList vo = data.MsgData as GS2CTeamInfoList;
		Dictionary<int, TeamGameRankVO> tmpteamdic = new Dictionary<int, TeamGameRankVO> ();
		for (int i = 0; i < vo.teamInfo.Count; i ++) {
			TeamGameRankVO rankvo;
			StGameRankInfo info = vo.teamInfo[i];
			if(!mTeamInfoDic.ContainsKey(info.id)){
				rankvo = TeamGameRankVO.Parse(info);
			}else{
				rankvo = mTeamInfoDic[info.id];
				rankvo.size = info.size;
			}
			mTeamInfoDic[info.id] = rankvo;
			tmpteamdic[info.id] = rankvo;
		}
		// The payload holds only the teams in this message, while mTeamInfoDic keeps every team
		// seen in the battle.
		Common.facade.SendNotification("mv_team_info_succ",tmpteamdic);
	}

	/// <summary>
	/// A login resets team state, with no body or ErrorCode to check.
	/// </summary>
	private void onLoginback(){
		clearTeamInfo();
	}

	/// <summary>
	/// Only a successful quit clears the in-battle flag; a failed quit leaves it set.
	/// </summary>
	private void onQuitGameBack(RemoteMessageVO data){
		if(data.ErrorCode == ErrorCode.SUCCESS){
			mIsInBattle = false;
			Common.facade.SendNotification("mv_quit_game_succ");
		}
	}

	public void DoQuitGameAsk(){
		C2GSQuitGameAsk vo = new C2GSQuitGameAsk();
		Common.gServer.SendMsg(vo);
	}


	/// <summary>
	/// After a dissolution the team state is dropped and the UI switches to the main window.
	/// </summary>
	private void onGroupTeamDissolution(RemoteMessageVO data){
		if(data.ErrorCode == ErrorCode.SUCCESS){
			clearTeamInfo();
			string winPath = "UI/Main/MainUIWin";
			Common.ui.SwitchWin(winPath,null,true);
		}
	}

	/// <summary>
	/// Shared reset used by login, group dissolution, group exit, group completion and begin play.
	/// It does not touch beInvitedList or the ranking dictionaries.
	/// </summary>
	void clearTeamInfo(){
		mTeamBattleList.Clear();
		mTeamBattleMumberList.Clear();
		killList.Clear();
		mGroupLeaderId = -1;
	}

	private void onExitGroupBack(RemoteMessageVO data){
		if(data.ErrorCode == ErrorCode.SUCCESS){
			clearTeamInfo();
			Common.facade.SendNotification("mv_exit_group_succ");
		}
	}

	public void DoExitGroupAsk(){
		C2GSExitGroupAsk vo = new C2GSExitGroupAsk();
		Common.gServer.SendMsg(vo);
	}

	public void DoRandomTeamAsk(){
		C2GSRandomTeam vo = new C2GSRandomTeam();
		Common.gServer.SendMsg(vo);
	}

	/// <summary>
	/// vo.state 0 picks the first state text and any other value picks the second, then both go
	/// into the tip with the nickname.
	/// </summary>
	private void onSendCaptian(RemoteMessageVO data){
		GS2CSendCaptain vo = data.MsgData as GS2CSendCaptain;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			string state = vo.state == 0?Lang.Get("msg_handle_state_0"):Lang.Get("msg_handle_state_1");
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("msg_handle_tip",new object[]{vo.nickname,state}));
		}
	}

	/// <summary>
	/// allowList and cosDiyPicList are read as parallel lists by index, so cosDiyPicList must be at
	/// least as long as allowList. The member list is rebuilt from scratch.
	/// </summary>
	private void onGetAllowGroupBack(RemoteMessageVO data){
		GS2CGetAllowGroupBack vo = data.MsgData as GS2CGetAllowGroupBack;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			mTeamBattleMumberList.Clear();
			for (int i = 0; i < vo.allowList.Count; i ++) {
				TeamBattleMumberVO mumbervo = TeamBattleMumberVO.Parse(vo.allowList[i],vo.cosDiyPicList[i]);
				mTeamBattleMumberList.Add(mumbervo);
			}
			Common.facade.SendNotification("mv_get_allow_group_succ");
		}
	}

	public void DoGetAllowGroupAsk(){
		C2GSGetAllowGroupAsk vo = new C2GSGetAllowGroupAsk();
		Common.gServer.SendMsg(vo);
	}

	/// <summary>
	/// -1 means no leader is known; clearTeamInfo resets it to -1 and onCompleteGroup sets it.
	/// </summary>
	private long mGroupLeaderId = -1;
	public long groupLeaderId{
		get{
			return mGroupLeaderId;
		}
		set{
			mGroupLeaderId = value;
			}
	}

	/// <summary>
	/// Sets the room type to tz and clears team state, then rebuilds the member list from the
	/// parallel roleIdList and cosDiyPicList. The leader is the last member whose groupstate is 1;
	/// if none has it, the id stays -1.
	/// </summary>
	private void onCompleteGroup(RemoteMessageVO data){
		GS2CCompleteGroup vo = data.MsgData as GS2CCompleteGroup;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			lastRoomType = ERoomType.tz;
			clearTeamInfo();
			for (int i = 0; i < vo.roleIdList.Count; i ++) {
				TeamBattleVO teamvo = TeamBattleVO.Parse(vo.roleIdList[i],vo.cosDiyPicList[i]);
				mTeamBattleList.Add(teamvo);
				if(teamvo.groupstate == 1){
					mGroupLeaderId = teamvo.roleId;
				}
			}
			Common.facade.SendNotification("mv_complete_group_push");
		}
	}

	/// <summary>
	/// Sends a notice on success and a different one on any other code, so the view always hears
	/// back.
	/// </summary>
	private void onAcceptGroupBack(RemoteMessageVO data){
		if(data.ErrorCode == ErrorCode.SUCCESS){
			Common.facade.SendNotification("mv_accept_group_succ");
		}else{
			Common.facade.SendNotification("mv_accept_group_fall");
		}
	}


	public void DoAcceptGroupAsk(string teamId,int state){
		C2GSAcceptGroupAsk vo = new C2GSAcceptGroupAsk(teamId,state);
		Common.gServer.SendMsg(vo);
	}

	/// <summary>
	/// Appends every invite without checking for duplicates, then opens the invitation popup on its
	/// own layer.
	/// </summary>
	private void onBeInvitedPush(RemoteMessageVO data){
		GS2CBeInvite vo = data.MsgData as GS2CBeInvite;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			InviteVO tmpvo = new InviteVO();
			tmpvo.teamId = vo.teamId;
			tmpvo.nick = vo.nickname;
			beInvitedList.Add(tmpvo);
			Common.ui.OpenPopUpWindow("UI/Battle/InvitationPop",Common.ui.invitationLayer);
		}
	}
	private void onInviteGroupBack(RemoteMessageVO data){
		if(data.ErrorCode == ErrorCode.SUCCESS){
			Common.facade.SendNotification("mv_invite_group_succ");
		}
	}

	public void DoInviteGroupAsk(List<long> ids){
		C2GSInviteGroupAsk vo = new C2GSInviteGroupAsk(ids);
		Common.gServer.SendMsg(vo);
	}

	/// <summary>
	/// lx and kx leave lastRoomType as it was: joining lx after a tz group keeps tz.
	/// </summary>
	public void DoJoinBattleAsk(long roleId,int rommtype){
		C2GSJoinBattleAsk vo = new C2GSJoinBattleAsk(roleId);
		Common.gServer.SendMsg(vo);
		ERoomType type = (ERoomType)rommtype;
		if(type != ERoomType.lx && type != ERoomType.kx ){
			lastRoomType = type;
		}
	}

	/// <summary>
	/// Packs the death summary; rebornCount goes under the "leftfuhuo" key. The in-battle flag is
	/// cleared before notifying.
	/// </summary>
	private void onPlayerDead(RemoteMessageVO data){
		GS2CPlayerDead vo = data.MsgData as GS2CPlayerDead;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			Hashtable tmpTable = new Hashtable();
			tmpTable["eatPlayerNum"] = vo.eatPlayerNum;
			tmpTable["maxWeight"] = vo.maxWeight;
			tmpTable["killname"] = vo.killname;
			tmpTable["exp"] = vo.exp;
			tmpTable["coin"] = vo.coin;
			tmpTable["leftfuhuo"] = vo.rebornCount;
			mIsInBattle = false;
			Common.facade.SendNotification("mv_player_dead_succ",tmpTable);
		}
	}
	/// <summary>
	/// Own result row, replaced on every successful GameEnd.
	/// </summary>
	private BattleOverVO mSelfBattleOverVO = new BattleOverVO();
	public BattleOverVO selfBattleOverVO{
		get{
			return mSelfBattleOverVO;
		}
	}
	/// <summary>
	/// Rebuilds the result table. ranks, sex and cosDiyPicList are read as parallel lists by i, and
	/// teamname is too whenever it is not empty. bgId flips sign each time the team name changes
	/// between rows, so rows of one team share a background. Teams A,A,B,C give 1,1,-1,1.
	/// </summary>
	private void onGameEnd(RemoteMessageVO data){
		GS2CGameEnd vo = data.MsgData as GS2CGameEnd;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			mSelfBattleOverVO = BattleOverVO.Parse(vo.roleRank,vo.my,vo.myteamname,vo.cosDiyPicId);
			mBattleOverList.Clear();
			string lastTeamName = string.Empty;
			// Starting at -1 makes the first named team's rows come out as 1 after the first flip.
			int bgId = -1;
			for (int i = 0; i < vo.ranks.Count; i ++) {
				string teamName = string.Empty;
				if(vo.teamname.Count > 0){
					teamName = vo.teamname[i];
				}
				BattleOverVO over = BattleOverVO.Parse(vo.ranks[i],vo.sex[i],teamName,vo.cosDiyPicList[i]);
				// Rows with no team name keep whatever bgId Parse gave them and do not affect the
				// alternation.
				if(over.teamName != string.Empty){
					if(over.teamName != lastTeamName){
						lastTeamName = over.teamName;
						bgId = -bgId;
					}
					over.bgId = bgId;
				}
				mBattleOverList.Add(over);
			}
			mIsInBattle = false;
			Common.facade.SendNotification("mv_game_end_succ");
		}
	}

	/// <summary>
	/// Stores the new cooldown and its start time so readers can work out when it expires.
	/// </summary>
	private void onCastSkillBack(RemoteMessageVO data){
		GS2CCastSkillBack vo = data.MsgData as GS2CCastSkillBack;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			mSkillCd = vo.cd;
			mSkillCdTick = Time.realtimeSinceStartup;
			Common.facade.SendNotification("mv_cast_skill_succ");
		}
	}
	#endregion
	#region CastSkilL_14
	public void DoCastSkillAsk(){
		C2GSCastSkillAsk vo = new C2GSCastSkillAsk();
		Common.gServer.SendMsg(vo);
	}
	#endregion

	#region BeginPlay_20
	/// <summary>
	/// Clears team state and every per-battle collection before setting mIsInBattle, so views
	/// reacting to the notification start from empty data. mSelfRoleId is set here so later spore
	/// updates can mark the player's own balls.
	/// </summary>
	private void onBeginPlayBack(RemoteMessageVO data){
		GS2CBeginPlayBack vo = data.MsgData as GS2CBeginPlayBack;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			clearTeamInfo();
			roomX = vo.bord_x;
			roomY = vo.bord_y;
			mSelfRoleId = vo.roleId;
			mSporeVODic.Clear();
			mSelfSporeList.Clear();
			mPlayerDic.Clear();
			mTeamInfoDic.Clear();
			mVhRankKillDic.Clear();
			mIsInBattle = true;
			battleLeftTime = vo.endTime;
			battleLeftTimeTick = Time.realtimeSinceStartup;
			mSkillCd = vo.skillCD;
			mSkillCdTick = Time.realtimeSinceStartup;
			Common.facade.SendNotification("mv_begin_play_succ");
		}
	}

	/// <summary>
	/// The int is cast to ERoomType for lastRoomType but sent to the server unchanged.
	/// </summary>
	public void DoBeginPlayAsk(int roomtype){
		lastRoomType = (ERoomType)roomtype;
		C2GSBeginPlayAsk vo = new C2GSBeginPlayAsk(roomtype);
		Common.gServer.SendMsg(vo);
	}
	#endregion


	#region Shot_26
	/// <summary>
	/// A ball already in view keeps its object and is updated from the message, while an unknown id
	/// starts from a new SporeMoveVO. Each one goes through updateSporeVO, so the dictionary, self
	/// list and owner's sporeList agree before the list is sent.
	/// </summary>
	private void onShotBack(RemoteMessageVO data){
		GS2CShotBack vo = data.MsgData as GS2CShotBack;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			//吐出来的phy
			List<SporeMoveVO> changeShotSpore = new List<SporeMoveVO>();
			for (int i = 0; i < vo.splitBalls.Count; i ++) {
				StChangeBall split = vo.splitBalls[i];
				SporeMoveVO tmpsvo = new SporeMoveVO();
				//当前视野里的物体
				if(mSporeVODic.ContainsKey(split.id)){
					tmpsvo = mSporeVODic[split.id];
				}
				tmpsvo = SporeMoveVO.Parse(tmpsvo,split);
				updateSporeVO(tmpsvo);
				changeShotSpore.Add(tmpsvo);
			}
			Common.facade.SendNotification("mv_shot_succ",changeShotSpore);
		}
	}

	public void DoShotAsk(){
		C2GSShotAsk vo = new C2GSShotAsk();
		Common.gServer.SendMsg(vo);
	}
	#endregion

	#region NewUser_29
	/// <summary>
	/// Each player is stored or overwritten by playerId. The skill-button notice fires once for
	/// every pushed entry that matches the player's own role id.
	/// </summary>
	private void onNewUserPush(RemoteMessageVO data){
		GS2CNewUserPush vo = data.MsgData as GS2CNewUserPush;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			for (int i = 0; i < vo.players.Count; i ++){
				PlayerVO player = PlayerVO.Parse(vo.players[i]);
				mPlayerDic[player.playerId] = player;
				if(player.playerId == mSelfRoleId){
					//更新技能按钮显示
					Common.facade.SendNotification("mv_update_skill_btn_state");
				}
			}
			Common.facade.SendNotification("mv_new_user_push_succ");
		}
	}
	#endregion

	#region Split_30
	/// <summary>
	/// Same merge as onShotBack, but the changed list is sent inside a Hashtable under
	/// "changeSporeList".
	/// </summary>
	private void onSplitBack(RemoteMessageVO data){
		GS2CSplitBack vo = data.MsgData as GS2CSplitBack;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			Hashtable tmpTable = new Hashtable();
			//分裂出来的phy
			List<SporeMoveVO> changeSporeList = new List<SporeMoveVO>();
			for (int i = 0; i < vo.splitBalls.Count; i ++) {
				StChangeBall split = vo.splitBalls[i];
				SporeMoveVO tmpsvo = new SporeMoveVO();
				//当前视野里的物体
				if(mSporeVODic.ContainsKey(split.id)){
					tmpsvo = mSporeVODic[split.id];
				}
				tmpsvo = SporeMoveVO.Parse(tmpsvo,split);
				updateSporeVO(tmpsvo);
				changeSporeList.Add(tmpsvo);
			}
			tmpTable["changeSporeList"] = changeSporeList;
			Common.facade.SendNotification("mv_split_succ",tmpTable);
		}
	}

	public void DoSplitAsk(){
		C2GSSplitAsk vo = new C2GSSplitAsk();
		Common.gServer.SendMsg(vo);
	}
	#endregion

	#region FrameInfo_31
	/// <summary>
	/// Board size from BeginPlay (bord_x, bord_y).
	/// </summary>
	public int roomX;
	public int roomY;
	public List<SporeMoveVO> addInSightSporeList {
		get{
			return mAddInSightSporeList;
		}
	}
	public List<SporeMoveVO> changeSporeList{
		get{
			return mChangeSporeList;
		}
	}
	public List<BulletVO> viewBullet{
		get{
			return mViewBullet;
		}
	}
	public List<FoodVO> addFoodList{
		get{
			return mAddFoodList;
		}
	}
	public Dictionary<int,List<int>> hunterFoods{
		get{
			return mHunterFoods;
		}
	}
	public Dictionary<int,List<int>> hunterPlayers{
		get{
			return mHunterPlayers;
		}
	}
	public Dictionary<int,List<int>> feedBallsBullets{
		get{
			return mFeedBallsBullets;
		}
	}
	public Dictionary<int,List<int>> feedTrapsBullets{
		get{
			return mFeedTrapsBullets;
		}
	}
	public List<ThornVO> updateThornList{
		get{
			return mUpdateThornList;
		}
	}
	public List<int> thornRemoveList{
		get{
			return mThornRemoveList;
		}
	}
	public List<int> disappearBalls{
		get{
			return mDisappearBalls;
		}
	}
	public List<int> disappearBulltes{
		get{
			return mDisappearBulltes;
		}
	}
	public List<SkillInfoVO> skillList{
		get{
			return mSkillList;
		}
	}
	public List<TeamDireVO> teamDireList{
		get{
			return mTeamDireList;
		}
	}
	public List<long> rankList{
		get{
			return mRankList;
		}
	}

	/// <summary>
	/// Per-frame buffers reused across frames. onFrameInfoPush clears and refills each one, so the
	/// properties always return the same instances holding only the latest frame.
	/// </summary>
	List<SporeMoveVO> mAddInSightSporeList = new List<SporeMoveVO>();
	List<SporeMoveVO> mChangeSporeList = new List<SporeMoveVO>();
	List<BulletVO> mViewBullet = new List<BulletVO> ();
	List<FoodVO> mAddFoodList = new List<FoodVO>();
	Dictionary<int,List<int>> mHunterFoods = new Dictionary<int,List<int>>();
	Dictionary<int,List<int>> mHunterPlayers = new Dictionary<int,List<int>>();
	Dictionary<int,List<int>> mFeedBallsBullets = new Dictionary<int,List<int>>();
	Dictionary<int,List<int>> mFeedTrapsBullets = new Dictionary<int,List<int>>();
	List<ThornVO> mUpdateThornList = new List<ThornVO>();
	List<int> mThornRemoveList = new List<int>();
	List<int> mDisappearBalls = new List<int>();
	List<int> mDisappearBulltes = new List<int>();
	List<SkillInfoVO> mSkillList = new List<SkillInfoVO>();
	public List<TeamDireVO> mTeamDireList = new List<TeamDireVO> ();
	List<long> mRankList = new List<long>();

	/// <summary>
	/// Applies one frame delta in a fixed order. New balls are registered first, so a ball that is
	/// both new and changed in one frame is found in the change pass. Changed balls unknown to the
	/// dictionary are dropped. Targets of ball hunters are removed from the dictionary, so a later
	/// disappearance of the same id in that frame is skipped.
	/// </summary>
	private void onFrameInfoPush(RemoteMessageVO data){
		GS2CFrameInfoPush vo = data.MsgData as GS2CFrameInfoPush;
		if(data.ErrorCode == ErrorCode.SUCCESS){
			//服务器推送过来的当前可视范围内的新增信息
			mAddInSightSporeList.Clear();
			for (int i = 0; i < vo.inViewNewBall.Count; i ++) {
				SporeMoveVO svo = new SporeMoveVO();
				svo = SporeMoveVO.Parse(svo,vo.inViewNewBall[i]);
				updateSporeVO(svo);
				mAddInSightSporeList.Add(svo);
			}

			//服务器推送的状态发生改变的食物信息
			mChangeSporeList.Clear();
			for (int i = 0; i < vo.changeBall.Count; i ++) {
				StChangeBall ball = vo.changeBall [i];
				SporeMoveVO tmpsvo;
				// Only balls already known are updated; an unknown id is ignored instead of
				// created, unlike shot and split.
				if(mSporeVODic.ContainsKey(ball.id)){
					tmpsvo = mSporeVODic[ball.id];
					tmpsvo = SporeMoveVO.Parse(tmpsvo,ball);
					updateSporeVO(tmpsvo);
					mChangeSporeList.Add(tmpsvo);
				}
			}

			mViewBullet.Clear();
			for (int i = 0; i < vo.inViewNewBullet.Count; i ++)
			{
				StBullet bullet = vo.inViewNewBullet [i];
				BulletVO tmpBvo = BulletVO.Parse(bullet);
				mViewBullet.Add(tmpBvo);
			}

			mAddFoodList.Clear();
			for (int i = 0; i < vo.food.Count; i ++) {
				FoodVO tmpFvo = FoodVO.Parse(vo.food[i]);
				mAddFoodList.Add(tmpFvo);
			}

			//吃食物的玩家此时身边可以吃的食物
			mHunterFoods.Clear();
			for (int i = 0; i < vo.hunterFoods.Count; i ++) {
				StHuntPlayer player = vo.hunterFoods [i];
				List<int> targetList = new List<int>();
				for (int target = 0; target < player.targetIds.Count; target ++) {
					int targetId = player.targetIds[target];
					targetList.Add(targetId);
				}
				mHunterFoods[player.id] = targetList;
			}

			//吃玩家的玩家此时身边可以吃的玩家
			mHunterPlayers.Clear();
			for (int i = 0; i < vo.hunterBalls.Count; i ++) {
				StHuntPlayer player = vo.hunterBalls [i];
				List<int> targetList = new List<int>();
				for (int target = 0; target < player.targetIds.Count; target ++) {
					int targetId = player.targetIds[target];
					targetList.Add(targetId);
					//更新众生相点击的id
					if(mSporeVODic.ContainsKey(targetId)){
						SporeMoveVO spore = mSporeVODic[targetId];
						updatePlayer(spore.playerId,targetId);
					}
				}
				mHunterPlayers[player.id] = targetList;
			}

			//某个物体视野里的子弹列表；
			mFeedBallsBullets.Clear();
			for (int i = 0; i < vo.feedBalls.Count; i ++) {
				StHuntPlayer ball = vo.feedBalls [i];
				List<int> targetList = new List<int>();
				for (int target = 0; target < ball.targetIds.Count; target ++) {
					int targetId = ball.targetIds[target];
					targetList.Add(targetId);
				}
				mFeedBallsBullets[ball.id] = targetList;
			}

			//某个陷阱视野里的子弹列表；
			mFeedTrapsBullets.Clear();
			for (int i = 0; i < vo.feedTraps.Count; i ++) {
				StHuntPlayer trap = vo.feedTraps [i];
				List<int> targetList = new List<int>();
				for (int target = 0; target < trap.targetIds.Count; target ++) {
					int targetId = trap.targetIds[target];
					targetList.Add(targetId);
				}
				mFeedTrapsBullets[trap.id] = targetList;
			}

			//服务器推送的视野里的新增陷阱列表
			mUpdateThornList.Clear();
			for (int i = 0; i < vo.newTraps.Count; i ++) {
				ThornVO evo = ThornVO.Parse(vo.newTraps[i]);
				mUpdateThornList.Add(evo);
			}

			//服务器推送的视野里的消失陷阱列表
			mThornRemoveList.Clear();
			for (int i = 0; i < vo.deadTraps.Count; i ++) {
				int tid = vo.deadTraps[i];
				mThornRemoveList.Add(tid);
			}

			//服务器推送的视野里的消失球列表
			mDisappearBalls.Clear();
			for (int i = 0; i < vo.disappearBalls.Count; i ++) {
				int tid = vo.disappearBalls[i];
				// Only known ids are listed, and each is removed from the dictionary and the self
				// list as it is read.
				if(mSporeVODic.ContainsKey(tid)){
					SporeMoveVO spore = mSporeVODic[tid];
					updatePlayer(spore.playerId,tid);
					mDisappearBalls.Add(tid);
				}
			}

			//服务器推送的视野里的消失子弹列表
			mDisappearBulltes.Clear();
			for (int i = 0; i < vo.disappearBullets.Count; i ++) {
				int tid = vo.disappearBullets[i];
				mDisappearBulltes.Add(tid);
			}

			//服务器推送的当前技能CD信息
			mSkillList.Clear();
			for (int i = 0; i < vo.skillInfos.Count; i ++) {
				SkillInfoVO svo = SkillInfoVO.Parse(vo.skillInfos[i]);
				mSkillList.Add(svo);
			}

			mRankList.Clear();
			for (int i = 0; i < vo.ranks.Count; i ++) {
				long rank = vo.ranks[i];
				mRankList.Add(rank);
			}

			mTeamDireList.Clear();
			for (int i = 0; i < vo.teamPos.Count; i ++) {
				mTeamDireList.Add(TeamDireVO.Parse(vo.teamPos[i]));
			}

			// Own total weight as sent with this frame.
			mSelfWeight = vo.weight;
			Common.facade.SendNotification("mv_frame_info_push_succ");
			
		}
	}

	/// <summary>
	/// Stores by id and marks and tracks the player's own balls. If the owner is already in
	/// mPlayerDic, the ball is added to that player's sporeList unless it is there already. A ball
	/// that arrives before its player keeps no link to that player.
	/// </summary>
	private void updateSporeVO(SporeMoveVO vo){
		mSporeVODic[vo.id] = vo;
		if(vo.playerId == mSelfRoleId){
			vo.isSelf = true;
			updateSelfList(vo);
		}
		if(mPlayerDic.ContainsKey(vo.playerId)){
			PlayerVO player = mPlayerDic[vo.playerId];
			if(!player.sporeList.Contains(vo)){
				mPlayerDic[vo.playerId].sporeList.Add(vo);
			}
		}
	}

	#endregion


	#region Move_35
	/// <summary>
	/// Rounds to two decimals, then sends hundredths as int: 1.234 becomes 1.23, then 123.
	/// Math.Round without a mode rounds halves to even.
	/// </summary>
	public void DoMoveAsk(float tox, float toy){
		int toX = (int)Math.Round(Math.Round(tox,2) * 100);
		int toY = (int)Math.Round(Math.Round(toy,2) * 100);
		C2GSMoveAsk vo = new C2GSMoveAsk(toX,toY);
		Common.gServer.SendMsg(vo);
	}
	#endregion

	#region Ping_98
	private float _clientTime;

	private void onPingBack(RemoteMessageVO data){
		if(data.ErrorCode == ErrorCode.SUCCESS){
			Common.facade.SendNotification("gm_ping_succ");
		}
	}

	/// <summary>
	/// Sends milliseconds since startup, cut to long; _clientTime keeps the float value that was
	/// sent.
	/// </summary>
	public void DoPingAsk(){
		_clientTime =  Time.realtimeSinceStartup * 1000;
		Debug.Log(_clientTime);
		C2GSPingAsk vo = new C2GSPingAsk((long)_clientTime);
		Common.gServer.SendMsg(vo);
	}
	#endregion

	/// <summary>
	/// Removes the ball from the dictionary and, for the player's own role, from the self list.
	/// ballId must be in mSporeVODic or the indexer throws, which is why both callers check
	/// ContainsKey first.
	/// </summary>
	private void updatePlayer(long roleId,int ballId){
		SporeMoveVO spore = mSporeVODic [ballId];
		mSporeVODic.Remove (ballId);
		if(roleId == mSelfRoleId){
			updateSelfList(spore,1);
		}
	}

}

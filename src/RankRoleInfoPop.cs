/*
 * Popup showing a role's profile from InfoModel.roleInfoVOSelect, with follow, team invite, join,
 * gz, pm, zan and pingbi actions. OnShow registers for notes and fills every widget through
 * onGetOtherRoleSucc. Each button sends a request to its model, and the matching note in
 * NotifyHandler updates mvo and the widgets. Zan and pingbi requests are guarded by in-flight
 * flags that their SUCC or FAIL note clears, and OnHide clears them as well. When mvo is the
 * player's own role, the self panel replaces the action panel, follow and team are hidden and pm
 * is disabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class RankRoleInfoPop : GWindow,INoticeResponder{
	private RoleInfoVO mvo;
	public GameObject m_btn_add;
	public GameObject m_btn_team;
	public GameObject m_btn_follow;
	public GameObject m_btn_follow_over;
	public GameObject m_btn_gz;
	public GameObject m_btn_pm;
	public UITexture m_t_avatar;
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_bscs;
	public UILabel m_txt_gjcs;

	public UISprite m_s_sex;
	public UITexture m_t_coutry;
	public UILabel m_txt_Ip;
	public UILabel m_txt_fans;
	public UILabel m_txt_follow;

	public UIGrid m_grid_photo;

	public GameObject m_txt_no_photo;

	public UILabel m_txt_zan;
	public UISprite m_btn_zan;
	public UILabel m_txt_jifen;
	public UILabel m_txt_chenghao;

	public GameObject m_go_chenghao;


	public GameObject m_go_diy_photo;
	public GameObject m_go_sys_photo;
	public UITexture m_t_avatar_diy;

	public GameObject m_btn_panel;
	public GameObject m_btn_self_panel;
	public GameObject m_btn_grxx;
	public GameObject m_btn_pingbi;

	public UILabel m_txt_pingbi;
	public GameObject m_s_pingbi;

	public GameObject m_go_rank;
	public GameObject m_go_no_rank;
	public UILabel m_txt_rank;

	public UILabel m_txt_state;
	public UISprite m_s_room;
	
	private FriendModel mFriendModel;
	private InfoModel mInfoModel;
	private BattleModel mBattleModel;
	private TeamModel mTeamModel;
	private ChatModel mChatModel;

	/// <summary>
	/// Set to block repeat block requests while one is in flight; cleared on the reply and on hide.
	/// </summary>
	private bool isPingbiing;
	
	/// <summary>
	/// Set while a zan request is in flight so that repeat clicks are ignored; it is cleared on
	/// MV_DIAN_ZAN_SUCC, on MV_DIAN_ZAN_FAIL and on hide.
	/// </summary>
	private bool isZaning;
	
	
	
	/// <summary>
	/// Notes handled while the window is registered; each one has a case in NotifyHandler.
	/// </summary>
	private IList<string> _noticeList = new List<string>{
		InfoNote.MV_GET_OTHER_ROLE_SUCC,
		FriendNote.MV_FOLLOW_CHANGE_SUCC,
		BattleNote.MV_BEGIN_PLAY_SUCC,
		TeamNote.MV_INVITE_TEAM_SUCC,
		InfoNote.MV_DIAN_ZAN_SUCC,
		InfoNote.MV_DIAN_ZAN_FAIL,
		FriendNote.MV_PINGBI_LIST_OPTION_FAIL,
		FriendNote.MV_PINGBI_LIST_OPTION_SUCC
		
	};
	
	/// <summary>
	/// Caches the five models used by the handlers and binds each button's click handler.
	/// </summary>
	void Awake(){
		mFriendModel = Common.facade.RetrieveModel(FriendModel.NAME) as FriendModel;
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		mBattleModel = Common.facade.RetrieveModel(BattleModel.NAME) as BattleModel;
		mTeamModel = Common.facade.RetrieveModel(TeamModel.NAME) as TeamModel;
		mChatModel = Common.facade.RetrieveModel(ChatModel.NAME) as ChatModel;
		UIEventListener.Get (m_btn_follow).onClick = onFollowClick;
		UIEventListener.Get (m_btn_follow_over).onClick = onFollowOverClick;
		UIEventListener.Get (m_btn_team).onClick = onTeamClick;
		UIEventListener.Get(m_btn_add).onClick = onAddClick;
		UIEventListener.Get (m_btn_pm).onClick = onPmClick;
		UIEventListener.Get (m_btn_gz).onClick = onGuanZClick;
		UIEventListener.Get (m_btn_zan.gameObject).onClick = onZanClick;
		UIEventListener.Get (m_btn_grxx).onClick = onGrxxClick;
		UIEventListener.Get (m_btn_pingbi).onClick = onPingbiClick;
	}

	private void onPingbiClick(GameObject go){
		if(isPingbiing){
			return;
		}
		// Flips isPingbi from 0 to 1 or from 1 to 0, and any other value is sent unchanged. The
		// flag set after the request holds until the SUCC or FAIL note arrives.
		int yon = mvo.isPingbi;
		if(yon == 0){
			yon = 1;
		}else if(yon == 1){
			yon = 0;
		}
		mFriendModel.DoPingbiListOptionAsk(mvo.roleId, yon);
		isPingbiing = true;
	}

	private void onGrxxClick(GameObject go){
		Common.ui.SwitchWin("UI/Info/InfoUIWin");
		Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
	}

	private void onZanClick(GameObject go){
		// Zan on the player's own profile does nothing.
		if(mvo.roleId == mInfoModel.selfRoleVO.roleId){
			return;
		}
		if(isZaning){
			return;
		}
		// Same 0/1 flip as pingbi, applied to zanstate. The sprite is not changed here; setZan
		// redraws it after the success note.
		int yon = mvo.zanstate;
		if(yon == 0){
			yon = 1;
		}else if(yon == 1){
			yon = 0;
		}
		mInfoModel.DoDianzanAsk(mvo.roleId, yon);
		isZaning = true;
	}
	
	private void onGuanZClick(GameObject go){
		// The button is disabled in onGetOtherRoleSucc when roomType is -1, 1, 3 or 5, or when
		// isLiXin is set.
		mBattleModel.DoWatchGameAsk(mvo.roleId, (ERoomType)mvo.roomType);
	}
	
	private void onPmClick(GameObject go){
		// The pm target is stored on ChatModel before the open-chat notification is sent with the
		// pm tab.
		mChatModel.pmRoleId = mvo.roleId;
		mChatModel.pmRoleName = mvo.nick;
		Common.facade.SendNotification("vv_open_chat_win",EChatTab.pm);
	}
	
	private void onAddClick(GameObject go){
		mBattleModel.DoJoinBattleAsk(mvo.roleId, mvo.roomType);
	}
	
	private void onTeamClick(GameObject go){
		
		// Any teamId other than -1 counts as already in a team, as it does in onGetOtherRoleSucc,
		// so a tip is shown instead of sending an invite.
		if(mvo.teamId != -1){
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("txt_role_has_team_tip"));
			return;
		}
		mTeamModel.DoInviteTeamAsk(mvo.roleId);
	}
	
	private void onFollowClick(GameObject go){
		// Both follow buttons send the same request: yon is 0 when already following and 1
		// otherwise. The local isFollow flips only on MV_FOLLOW_CHANGE_SUCC.
		int yon = mvo.isFollow?0:1;
		mFriendModel.DoGuanzhuAsk(mvo.roleId, yon);
	}
	
	private void onFollowOverClick(GameObject go){
		int yon = mvo.isFollow?0:1;
		mFriendModel.DoGuanzhuAsk(mvo.roleId, yon);
	}
	
	//初始化界面
	public override void OnShow (object data = null)
	{
		// Fills the widgets from whatever roleInfoVOSelect holds now; a later
		// MV_GET_OTHER_ROLE_SUCC refills them.
		Common.facade.RegisterResponder(this);
		onGetOtherRoleSucc();
	}
	
	//界面关闭
	public override void OnHide ()
	{
		// Resets the state so the next show starts with no request stuck in flight and with the
		// other-role panel active.
		MyTools.DestroyChildren(m_go_chenghao);
		
		isZaning = false;
		isPingbiing = false;
		m_btn_self_panel.SetActive(false);
		m_btn_panel.SetActive(true);
		Common.facade.RemoveResponder(this);
	}
	
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch(note.Type){
		case InfoNote.MV_GET_OTHER_ROLE_SUCC:
			onGetOtherRoleSucc();
			break;
		case FriendNote.MV_FOLLOW_CHANGE_SUCC:
			onFollowSucc();
			break;
		case BattleNote.MV_BEGIN_PLAY_SUCC:
			onJoinBattleSucc();
			break;
		case TeamNote.MV_INVITE_TEAM_SUCC:
			onInviteTeamSucc();
			break;
		case InfoNote.MV_DIAN_ZAN_FAIL:
			isZaning = false;
			break;
		case InfoNote.MV_DIAN_ZAN_SUCC:
			onZanSucc();
			break;
		case FriendNote.MV_PINGBI_LIST_OPTION_FAIL:
			isPingbiing = false;
			break;
		case FriendNote.MV_PINGBI_LIST_OPTION_SUCC:
			// The note body carries the new pingbi value as an int.
			onPingbiListOptSucc((int)note.Body);
			break;
		}
	}
	
	private void onPingbiListOptSucc(int ispingbi){
		// The value is written to both the model's selected role and mvo, then shown as the tip
		// keyed "m_pingbi_opt_" plus the value, for example "m_pingbi_opt_1".
		mInfoModel.roleInfoVOSelect.isPingbi = ispingbi;
		mvo.isPingbi = ispingbi;
		isPingbiing = false;
		string showstr = Lang.Get("m_pingbi_opt_"+ispingbi);
		Common.ui.ShowTips("UI/Common/ShowInfoTip", showstr);
		setPingbi();
	}
	
	private void onZanSucc(){
		// mvo is re-read from InfoModel.roleInfoVOSelect before setZan redraws the count and the
		// sprite.
		mvo = mInfoModel.roleInfoVOSelect;
		setZan();
		isZaning = false;
	}
	
	private void onGetOtherRoleSucc(){
		if(this.gameObject == null){
			return;
		}
		// Nothing is drawn unless a selected role with a positive roleId exists; otherwise the
		// widgets keep their previous content.
		if(mInfoModel.roleInfoVOSelect!=null && mInfoModel.roleInfoVOSelect.roleId > 0){
			mvo = mInfoModel.roleInfoVOSelect;
			// A non-empty diyPicId shows the downloaded custom photo. Otherwise the head icon for
			// picId loads asynchronously and is shown in the callback.
			if(mvo.diyPicId != string.Empty){
				m_go_diy_photo.SetActive(true);
				m_go_sys_photo.SetActive(false);
				Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 500);
			}else{
				m_go_diy_photo.SetActive(false);
				m_go_sys_photo.SetActive(true);
				Common.res.GetHeadIconPicId(mvo.picId, (UnityEngine.Object asset) => {
					m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_avatar.gameObject.SetActive(true);
				});
			}
			m_txt_name.text = mvo.nick;
			m_txt_lv.text = mvo.lv.ToString();
			m_txt_bscs.text = mvo.playcount.ToString();
			m_txt_gjcs.text = mvo.winCount.ToString();

			// All three buttons are hidden first; only the other-role branch below turns follow
			// and team back on.
			m_btn_team.SetActive(false);
			m_btn_follow.SetActive(false);
			m_btn_follow_over.SetActive(false);

			m_txt_fans.text = mvo.fanNum.ToString();
			m_txt_follow.text = mvo.followNum.ToString();

			int state;
			// For example, roomType -1 gives "role_state_0", and roomType 2 gives "role_state_1"
			// with sprite "MS_2". RoomType.NEW_6 overrides the text with "role_state_2".
			if(mvo.roomType == -1){
				state = 0;
			}else{
				state = 1;
			}
			string stateText = Lang.Get("role_state_"+state);
			if(mvo.roomType == RoomType.NEW_6){
				stateText = Lang.Get("role_state_2");
			}
			m_txt_state.text = stateText;
			m_s_room.spriteName = "MS_"+mvo.roomType;
			if(mvo.roomType == -1 || mvo.roomType == 3 || mvo.isLiXin || mvo.roomType == 1 || mvo.roomType == 5){
				m_btn_add.GetComponent<UIButton>().isEnabled = false;
				m_btn_gz.GetComponent<UIButton>().isEnabled = false;
			}else{
				m_btn_add.GetComponent<UIButton>().isEnabled = true;
				m_btn_gz.GetComponent<UIButton>().isEnabled = true;
			}

			if(mvo.roleId != mInfoModel.selfRoleVO.roleId){
				m_btn_follow.SetActive(!mvo.isFollow);
				m_btn_follow_over.SetActive(mvo.isFollow);

				// A team invite is offered only when the player's teamState is 1 and the target's
				// teamId is -1.
				if(mInfoModel.selfRoleVO.teamState != 1){
					m_btn_team.SetActive(false);
				}else{
					bool hasTeam = (mvo.teamId != -1)?true:false;
					m_btn_team.SetActive(!hasTeam);
				}

				m_btn_pm.GetComponent<UIButton>().isEnabled = true;
			}else{
				m_btn_pm.GetComponent<UIButton>().isEnabled = false;
			}

			m_s_sex.spriteName = "sex_"+mvo.sex;
			// An empty country_id clears the flag texture and the city text, so the reused widgets
			// do not keep the previous role's values.
			if(mvo.country_id != string.Empty){
				Common.res.GetCountry(mvo.country_id, (UnityEngine.Object asset) => {
					m_t_coutry.mainTexture = asset as Texture;
				});

				m_txt_Ip.text = mvo.city;
			}else{
				m_t_coutry.mainTexture = null;
				m_txt_Ip.text = string.Empty;
			}

			setPingbi();
			setZan();
			updatePhoto();
			updateSeasonInfo();

			// OnHide restores the other-role panel, so this choice is made again on every fill.
			if(mvo.roleId == mInfoModel.selfRoleVO.roleId){
				m_btn_panel.SetActive(false);
				m_btn_self_panel.SetActive(true);
			}else{
				m_btn_self_panel.SetActive(false);
				m_btn_panel.SetActive(true);
			}

		}
	}

	private void updateSeasonInfo(){
		// Only the first season entry is used. With an empty seasonList, the title, score and rank
		// widgets are left unchanged.
		if(mInfoModel.seasonList.Count > 0){
			SeasonVO vo = mInfoModel.seasonList[0];
			// The old title icon is destroyed before the asynchronous load adds the new one as a
			// child.
			MyTools.DestroyChildren(m_go_chenghao);
			Common.res.GetSeasonId(vo.localvo.icon, (UnityEngine.Object asset) => {
				GameObject go = asset as GameObject;
				Common.res.AddChildNotWindows(m_go_chenghao,go);
			});
			m_txt_chenghao.text = vo.localvo.rank;
			m_txt_jifen.text = vo.jifen.ToString();
			// A rank of -1 shows the no-rank object; any other rank is formatted through
			// "m_txt_rank_tip".
			if(vo.rank == -1){
				m_go_rank.SetActive(false);
				m_go_no_rank.SetActive(true);
				m_txt_rank.text = string.Empty;
			}else{
				m_go_rank.SetActive(true);
				m_go_no_rank.SetActive(false);
				m_txt_rank.text = Lang.Get("m_txt_rank_tip", vo.rank);
			}
		}
	}
	
	private void updatePhoto(){
		MyTools.DestroyChildren(m_grid_photo.gameObject);
		
		// Another role with no photos gets the no-photo label. The player's own role always gets
		// slots, so an add slot can appear.
		if(mvo.photoLists.Count <= 0 && mvo.roleId != mInfoModel.selfRoleVO.roleId){
			m_txt_no_photo.SetActive(true);
		}else{
			m_txt_no_photo.SetActive(false);
			int pCount = mvo.photoLists.Count;
			bool isself = (mvo.roleId == mInfoModel.selfRoleVO.roleId)?true:false;
			bool isshowadd= false;
			// One slot per photo plus one, capped at 4. For example, 2 photos give 3 slots with
			// the last one empty, and 5 photos give 4 filled slots with no empty one.
			int slotCount = mvo.photoLists.Count+1;
			slotCount = slotCount>4?4:slotCount;
			for(int i=0;i<slotCount;i++){
				PhotoItem item = Common.res.AddChildLocal(m_grid_photo.gameObject,"UI/Social/PhotoItem").GetComponent<PhotoItem>();
				item.isShowKuang = false;
				if(i < pCount){
					item.vo = mvo.photoLists[i];
				}else{
					item.vo = null;
					// Empty slots come only after every filled one, so isshowadd stays true for
					// the rest of the loop. Those slots show the add mark only on the player's own
					// profile.
					isshowadd=true;
				}
				item.isShowAdd = (isself && isshowadd);
				// Every slot, filled or empty, sends the same photo-tab change for mvo's role.
				UIEventListener.Get(item.gameObject).onClick = onImgClick;
			}
		}
		m_grid_photo.repositionNow = true;
	}
	
	private void onImgClick(GameObject go){
		Hashtable data = new Hashtable();
		data["roleId"] = mvo.roleId;
		data["type"] = ESocialType.photo;
		Common.facade.SendNotification(InfoNote.VV_SOCIAL_TAB_CHANGE, data);
	}

	private void setPingbi(){
		m_txt_pingbi.text = Lang.Get("m_txt_pingbi_1");
		// m_s_pingbi is shown only when isPingbi is 0; the label always uses "m_txt_pingbi_1".
		bool isonoff = mvo.isPingbi == 0?true:false;
		m_s_pingbi.SetActive(isonoff);
	}

	private void setZan(){
		m_txt_zan.text = mvo.zannum.ToString();
		// zanstate 0 shows "buzan", and any other value shows "zan".
		if(mvo.zanstate == 0){
			m_btn_zan.spriteName = "buzan";
		}else{
			m_btn_zan.spriteName = "zan";
		}
	}
	
	private void onInviteTeamSucc(){
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("role_invite_send_tip"));
		// onGetOtherRoleSucc sets only the team button's active state, never isEnabled, so the
		// button stays disabled while this component lives.
		m_btn_team.GetComponent<UIButton>().isEnabled = false;
	}
	
	private void onRemoteTeamSucc(){
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("out_team_succ_tip"));
	}
	
	private void onJoinBattleSucc(){
		// Joining or watching a game switches to the game view and closes the social and
		// friend-search popups.
		Common.ui.SwitchWin("UI/Battle/GameViewWin");
		Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
		Common.ui.ClosePopUpWinByName("UI/Friend/FriendSearchPop");
	}
	
	private void onFollowSucc(){
		// The tip is chosen from the state before the flip, so isFollow being true here means the
		// follow was just cancelled.
		if(mvo.isFollow){
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("player_cancel_follow_succ"));
		}else{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("player_follow_succ"));
		}
		// Counts and buttons are updated locally only for another role. fanNum moves by one with
		// the new state; for example, 10 fans become 11 after a follow.
		if(mvo.roleId != mInfoModel.selfRoleVO.roleId){
			mvo.isFollow = !mvo.isFollow;
			m_btn_follow.SetActive(!mvo.isFollow);
			m_btn_follow_over.SetActive(mvo.isFollow);
			if(mvo.isFollow){
				mvo.fanNum ++;
			}else{
				mvo.fanNum --;
			}
			m_txt_fans.text = mvo.fanNum.ToString();
		}
	}
}

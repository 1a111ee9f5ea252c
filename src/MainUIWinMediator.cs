/*
 * Runs the main menu window. Awake binds click handlers, and NotifyHandler reacts to facade notes
 * by turning red-dot tip objects on or off from ClientSocketState flags and model counters, or by
 * opening other windows. OnShow requests role info and sets isOpening. The MV_ROLE_INFO_SUCC reply
 * runs onRoleInfoSucc, which clears isOpening, refreshes avatar, nickname and skill icon, opens
 * the panel chosen in OnShow and re-evaluates each tip. Head and skill loads are skipped when
 * lastHeadPicId and lastSkillId already match, and OnHide resets both to -2. The sliding sub-panel
 * holds at most one child GWindow in contentWin, and clearSubWin hides and destroys it before
 * another is created.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using System;
using Game.FrameWork;

public class MainUIWinMediator : GWindow, INoticeResponder {

    /// <summary>
    /// These three buttons are hidden while the sub-panel is open, and are shown again by
    /// closeSubPanel, clearSubWin and updatePanel with EPanelType.close.
    /// </summary>
    public GameObject m_btn_xsf;
    public GameObject m_btn_gsf;
    public GameObject m_btn_tzf;
    public GameObject m_btn_info;
    public UITexture m_t_avatar;
    public UITexture m_t_skill;
    public UILabel m_txt_nick;
    public GameObject m_btn_role;
    public GameObject m_btn_skill;
    public GameObject m_btn_in;
    public GameObject m_go_subwin;
    public GameObject m_sub_panel;
    public GameObject m_btn_set;
    public GameObject m_btn_qz;
    public GameObject m_btn_team;
    public GameObject m_btn_phb;
    public GameObject m_btn_sc;
    public GameObject m_btn_evolve;
    public GameObject m_btn_activity;
    public GameObject m_btn_mail;
    public GameObject m_btn_yaoqing;
    /// <summary>
    /// Each m_s_*_tip object is a marker that its matching on*Update method shows when the related
    /// ClientSocketState flag is non-zero.
    /// </summary>
    public GameObject m_s_mail_tip;

    /// <summary>
    /// setGroupTip shows this marker and m_team_gan_tip together whenever
    /// mBattleModel.groupLeaderId is not -1.
    /// </summary>
    public GameObject m_s_team_tip;
    public GameObject m_team_gan_tip;
    /// <summary>
    /// Visible while selfRoleVO.isInVHBattle is true; Awake binds a click on it to the same handler
    /// as m_btn_gsf.
    /// </summary>
    public GameObject m_go_invh_tip;

    public GameObject m_s_head_tip;
    public GameObject m_s_equip_tip;
    public GameObject m_s_friend_tip;
    public GameObject m_s_zd_tip;
    public GameObject m_s_info_tip;
    public GameObject m_s_gs_tip;
    public GameObject m_s_chat_tip;
    public GameObject m_s_chest_tip;
    /// <summary>
    /// When the chest tip is switched on, this animation and m_spine_free are reset, if they are
    /// assigned.
    /// </summary>
    public SkeletonAnimation m_spine_chest;
    public SkeletonAnimation m_spine_free;
    public GameObject m_btn_chat;
    /// <summary>
    /// Shown while the role level is below 5, the same threshold at which onGsfClick refuses to
    /// continue.
    /// </summary>
    public GameObject m_gs_lock;
    /// <summary>
    /// setHead points this follower at the "maozi" bone of a loaded spine head, and its boneScale
    /// feeds into scaleskill.
    /// </summary>
    public BoneFollower bonefollower;

    private InfoModel mInfoModel;
    private BattleModel mBattleModel;
    private PaymentModel mPaymentModel;
    private ChatModel mChatModel;
    private ActivityModel mActivityModel;
    /// <summary>
    /// Holds the most recently loaded head prefab; Update polls it to force the renderer sorting
    /// order.
    /// </summary>
    public GameObject go_head;
    /// <summary>
    /// False until the spine head's MeshRenderer has had its sortingOrder set to 0, either by the
    /// load callback or by Update.
    /// </summary>
    private bool isSet=false;

    /// <summary>
    /// True from OnShow until the role info reply arrives; refresh notes are ignored in that span,
    /// so refInfo runs from onRoleInfoSucc instead.
    /// </summary>
    private bool isOpening = false;

    /// <summary>
    /// Captured in Awake; setHead moves the skill icon back here before each new head is built.
    /// </summary>
    private Vector3 skillAwakePos = Vector3.zero;
    /// <summary>
    /// Uniform scale for the skill icon: 1.0 for sprite heads, and boneScale * pic_layer scale *
    /// 0.01 for spine heads. For example, a bone scale of 2 and a layer scale of 50 give 1.0.
    /// </summary>
    private float scaleskill=1.0f;
    private Vector3 vecChatOut = new Vector3(-890,0,0);
    private Vector3 vecChatIn = new Vector3(0,0,0);
    /// <summary>
    /// The sub-panel sits at x=315 when hidden and x=-315 when shown. Opening tweens from vecOut to
    /// vecIn over 0.2s, and closing tweens the other way over 0.1s.
    /// </summary>
    private Vector3 vecOut = new Vector3(315,0,0);
    private Vector3 vecIn = new Vector3(-315,0,0);

    /// <summary>
    /// The GWindow instantiated inside m_go_subwin by updatePanel, or null when no sub-window
    /// exists.
    /// </summary>
    private GWindow contentWin;

    /// <summary>
    /// -2 differs from -1, the "default head" and "no skill" value, so the first setHead or
    /// setSkill call after Awake or OnHide loads even for -1.
    /// </summary>
    private int lastHeadPicId = -2;
    private int lastSkillId = -2;

    /// <summary>
    /// Note types returned by NotificationList; each one has a case in NotifyHandler.
    /// </summary>
    private IList<string> _noticeList = new string[] { 
        InfoNote.MV_ROLE_INFO_SUCC,
        InfoNote.MV_REFRESH_ROLE_INFO_SUCC, 
        InfoNote.MV_CHANGE_PICID_SUCC, 
        InfoNote.MV_CHANGE_EQUIP_SUCC, 
        BattleNote.MV_BEGIN_PLAY_SUCC, 
        BattleNote.VV_CLOSE_SUB_PANEL,
        BattleNote.MV_COMPLETE_GROUP_PUSH,
        BattleNote.MV_EXIT_GROUP_SUCC,
        GameNote.GM_PLAYER_EQUIP_UPDATE,
        GameNote.GM_PLAYER_HEAD_UPDATE,
        GameNote.GM_PLAYER_FRIEND_UPDATE,
        GameNote.GM_PLAYER_NOTICE_UPDATE,
        GameNote.GM_PLAYER_TEAM_UPDATE,
        GameNote.GM_PLAYER_ACHIEVEMENT_UPDATE,
        GameNote.GM_PLAYER_GS_REWARD_UPDATE,
        GameNote.VV_NEED_HIDE_GAMEOBJECT,
        GameNote.GM_PLAYER_TALK_UPDATE,
        ChatNote.VV_CHAT_PANEL_HIDE,
        GameNote.GM_PLAYER_MAIL_UPDATE,
        ChatNote.MV_GET_CHAT_LIST_SUCC,
        GameNote.GM_PLAYER_CHEST_UPDATE,
    };

    private static Dictionary<string, int> hi;
    /// <summary>
    /// The panel to open when role info arrives. OnShow sets it from its data argument, and OnHide
    /// resets it to close.
    /// </summary>
    private EPanelType selectType = EPanelType.close;


    public MainUIWinMediator()
        : base()
    {
    }

    /// <summary>
    /// The skill icon position is stored before anything can move it. Models are fetched by name
    /// from the facade, and these fields are used by every handler below.
    /// </summary>
    void Awake()
    {
        skillAwakePos = m_t_skill.transform.localPosition;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
        mPaymentModel = Common.facade.RetrieveModel("PaymentModel") as PaymentModel;
        mChatModel = Common.facade.RetrieveModel("ChatModel") as ChatModel;
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;

        UIEventListener.Get(m_btn_xsf).onClick = onXsfClick;
        UIEventListener.Get(m_btn_gsf).onClick = onGsfClick;
        UIEventListener.Get(m_btn_tzf).onClick = onTzfClick;
        UIEventListener.Get(m_btn_info).onClick = onInfoClick;
        UIEventListener.Get(m_btn_qz).onClick = onQzClick;
        UIEventListener.Get(m_btn_phb).onClick = onPhbClick;
        UIEventListener.Get(m_btn_sc).onClick = onScClick;
        UIEventListener.Get(m_btn_set).onClick = onSetClick;
        UIEventListener.Get(m_btn_team).onClick = onTeamClick;
        // The avatar texture and the role button open the same panel.
        UIEventListener.Get(m_t_avatar.gameObject).onClick = onRoleClick;
        UIEventListener.Get(m_btn_role).onClick = onRoleClick;
        UIEventListener.Get(m_btn_skill).onClick = onSkillClick;
        UIEventListener.Get(m_btn_in).onClick = onInClick;
        UIEventListener.Get(m_btn_chat).onClick = onChatClick;
        UIEventListener.Get(m_btn_activity).onClick = onActivityClick;
        UIEventListener.Get(m_btn_mail).onClick = onMailClick;
        UIEventListener.Get(m_btn_yaoqing).onClick = onYaoqingClick;
        UIEventListener.Get(m_btn_evolve).onClick = onEvolveClick;

        UIEventListener.Get(m_go_invh_tip).onClick = onGsfClick;
    }

    private void onYaoqingClick(GameObject go)
    {
        // Opens the store with EStoreType.rmb, whereas onScClick opens the same window with null
        // data.
        Common.ui.SwitchWin("UI/Store/StoreUIWin", EStoreType.rmb, true, false);
    }

    private void onMailClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Mail/MailWin", null, true, false);
    }

    private void onActivityClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Activity/ChestUIWin", null, true, false);
    }

    private void onEvolveClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Evolve/EvolveListUIWin", null, true, false);
    }

    private void onChatClick(GameObject go)
    {
        Common.facade.SendNotification("vv_open_chat_win");
    }

    private void onInClick(GameObject go)
    {
        closeSubPanel();
    }

    /// <summary>
    /// The three buttons are shown at once while the panel slides out over 0.1s. The child window
    /// is removed only when the tween finishes, in outFinished.
    /// </summary>
    private void closeSubPanel()
    {
        m_btn_xsf.SetActive(true);
        m_btn_gsf.SetActive(true);
        m_btn_tzf.SetActive(true);
        TweenPosition twp = TweenPosition.Begin(m_sub_panel, 0.1f, vecOut);
        twp.from = vecIn;
        // callWhenFinished names a method that is invoked on eventReceiver, so this string must
        // keep matching outFinished below.
        twp.callWhenFinished = "outFinished";
        twp.eventReceiver = gameObject;
    }

    private void outFinished()
    {
        clearSubWin();
    }

    /// <summary>
    /// updatePanel maps zb to the equip tab of RoleAndSkillWin.
    /// </summary>
    private void onSkillClick(GameObject go)
    {
        updatePanel(EPanelType.zb);
    }
    
    /// <summary>
    /// updatePanel maps js to the js tab of the same RoleAndSkillWin.
    /// </summary>
    private void onRoleClick(GameObject go)
    {
        updatePanel(EPanelType.js);
    }

    private void onTeamClick(GameObject go)
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("not_open"));
    }

    private void onSetClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Main/SettingWin", null, true);
    }

    private void onScClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Store/StoreUIWin", null, true, false);
    }

    private void onPhbClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Social/RankSeasonWin", null, true, false);
    }

    private void onQzClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Friend/FriendUIWin", null, true, false);
    }

    private void onInfoClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Info/InfoUIWin", null, true, false);
    }

    /// <summary>
    /// With groupState 0 the tz sub-panel opens; any other state sends a begin-play request of type
    /// 2 at once.
    /// </summary>
    private void onTzfClick(GameObject go)
    {
        if (mInfoModel.selfRoleVO.groupState == 0)
        {
            updatePanel(EPanelType.tz);
        }
        else
        {
            mBattleModel.DoBeginPlayAsk(2);
        }
    }

    private void onGsfClick(GameObject go)
    {
        // Level gate: at level 4, for example, only the lock tip is shown and playAsk is not
        // reached.
        if (mInfoModel.selfRoleVO.lv < 5)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_lock_gs_tip"));
            return;
        }

        playAsk(1);
    }

    private void onXsfClick(GameObject go)
    {
        playAsk(0);
    }

    /// <summary>
    /// Type 0 and type 1 requests go through here. A player whose groupLeaderId is not -1 is
    /// refused with a tip before any request is sent.
    /// </summary>
    private void playAsk(int type)
    {
        if (mBattleModel.groupLeaderId != -1)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("player_has_group"));
            return;
        }

        // This tip does not return, so a type 0 request with a skill equipped is still sent below.
        if (mInfoModel.selfRoleVO.equipId != -1 && type == 0)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("room_without_skill"));
        }

        // For type 1, a pending reward flag of 1 opens the reward popup first. A player not in a
        // VH battle gets the begin popup. Only a player already in one sends the request directly.
        if (type == 1)
        {
            if (ClientSocketState.gm_player_gs_reward_update == 1)
            {
                Common.ui.OpenPopUpWindow("UI/Battle/VHModeRewardPop", null, true);
            }
            else if (!mInfoModel.selfRoleVO.isInVHBattle)
            {
                Common.ui.OpenPopUpWindow("UI/Battle/BattleBeginPop", null, true);
            }
            else
            {
                mBattleModel.DoBeginPlayAsk(type);
            }
        }
        else
        {
            mBattleModel.DoBeginPlayAsk(type);
        }
    }


    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    /// <summary>
    /// Dispatches on note.Type. Handlers that take note.Body cast it directly, so a body of the
    /// wrong type throws InvalidCastException.
    /// </summary>
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case InfoNote.MV_ROLE_INFO_SUCC:
                // The auto-reconnect flag is consumed once here. The last window is reopened
                // unless it was the battle view.
                if (Common.IsAutoReconnect)
                {
                    Common.IsAutoReconnect = false;
                    if (Common.ui.LastWinName != "UI/Battle/GameViewWin")
                    {
                        Common.ui.SwitchWin(Common.ui.LastWinName, null, true, false);
                    }
                }
                // Runs once after role creation: it collects the ids of owned heads and asks to
                // switch to a random one. For example, owned ids [3,7,9] give r.Next(0,3), an
                // index from 0 to 2. With no owned heads, no request is sent.
                if (Common.isCreateRole)
                {
                    Common.isCreateRole = false;
                    List<int> headpickList = new List<int>();

                    for (int i = 0; i < mInfoModel.selfRoleVO.headAvatarList.Count; i++)
                    {
                        var vo = mInfoModel.selfRoleVO.headAvatarList[i];
                        if (vo.isGet)
                        {
                            headpickList.Add(vo.local.id);
                        }
                    }

                    if (headpickList.Count > 0)
                    {
                        System.Random r = new System.Random();
                        int idx = r.Next(0, headpickList.Count);
                        mInfoModel.DoChangePicAsk(headpickList[idx]);
                    }
                }
                onRoleInfoSucc(); 
                break;
            case InfoNote.MV_REFRESH_ROLE_INFO_SUCC:
                // Ignored while OnShow is still waiting for role info.
                if (!isOpening)
                {
                    refInfo();
                }
                break;
            case InfoNote.MV_CHANGE_PICID_SUCC:
                onPicChangeSucc((int)note.Body);
                break;
            case InfoNote.MV_CHANGE_EQUIP_SUCC:
                onChangeEquipSucc((int)note.Body);
                break;
            case BattleNote.VV_CLOSE_SUB_PANEL:
                closeSubPanel();
                break;
            case BattleNote.MV_BEGIN_PLAY_SUCC:
                onBeginPlaySucc();
                break;
            // Both group notes only refresh the group tip markers.
            case BattleNote.MV_COMPLETE_GROUP_PUSH:
            case BattleNote.MV_EXIT_GROUP_SUCC:
                onGroupChange();
                break;
            case GameNote.GM_PLAYER_EQUIP_UPDATE:
                onEquipUpdate();
                break;
            case GameNote.GM_PLAYER_HEAD_UPDATE:
                onHeadUpdate();
                break;
            case GameNote.GM_PLAYER_FRIEND_UPDATE:
                onFriendUpdate();
                break;
            case GameNote.GM_PLAYER_NOTICE_UPDATE:
                onNoticeUpdate();
                break;
            case GameNote.GM_PLAYER_TEAM_UPDATE:
                onTeamUpdate();
                break;
            case GameNote.GM_PLAYER_ACHIEVEMENT_UPDATE:
                onInfoUpdate();
                break;
            case GameNote.GM_PLAYER_GS_REWARD_UPDATE:
                onGsRewardUpdate();
                break;
            case GameNote.VV_NEED_HIDE_GAMEOBJECT:
                onNeedHide();
                break;
            case GameNote.GM_PLAYER_TALK_UPDATE:
                onTalkUpdate();
                break;
            case ChatNote.VV_CHAT_PANEL_HIDE:
                onChatPanelChange((bool)note.Body);
                break;
            case GameNote.GM_PLAYER_MAIL_UPDATE:
                onMailUpdate();
                break;
            case GameNote.GM_PLAYER_CHEST_UPDATE:
                onChestUpdate();
                break;
            // A fresh chat list can change the model counters, so the chat tip is recalculated.
            case ChatNote.MV_GET_CHAT_LIST_SUCC:
                onTalkUpdate();
                break;
        }
    }

    /// <summary>
    /// The tip follows the chest flag, and both spine animations restart each time it is switched
    /// on.
    /// </summary>
    private void onChestUpdate()
    {
        bool isTip = ClientSocketState.gm_player_chest_update == 0 ? false : true;

        m_s_chest_tip.SetActive(isTip);
        if (isTip)
        {
            if(m_spine_chest!=null)
            {
                m_spine_chest.Reset();
            }
            if (m_spine_free != null)
            {
                m_spine_free.Reset();
            }
        }
    }

    /// <summary>
    /// When the chat panel is shown (isHide false), the sub-panel slides out. The chat tip is
    /// recalculated in both cases.
    /// </summary>
    private void onChatPanelChange(bool isHide)
    {
        if (!isHide)
        {
            closeSubPanel();
        }
        onTalkUpdate();
    }

    private void onMailUpdate()
    {
        bool isTip = ClientSocketState.gm_player_mail_update == 0 ? false : true;
        m_s_mail_tip.SetActive(isTip);
    }

    /// <summary>
    /// The chat tip lights if any server talk flag is non-zero or any chat counter is positive. For
    /// example, with all flags 0 and hornNum 1, h is true and the tip is shown.
    /// </summary>
    private void onTalkUpdate()
    {
        bool w = ClientSocketState.gm_player_world_talk_update == 0 ? false : true;
        bool g = ClientSocketState.gm_player_guild_talk_update == 0 ? false : true;
        bool p = ClientSocketState.gm_player_pm_talk_update == 0 ? false : true;

        bool w1 = mChatModel.worldNum > 0 ? true : false;
        bool g1 = mChatModel.guildNum > 0 ? true : false;
        bool p1 = mChatModel.pmNum > 0 ? true : false;

        w = w || w1;
        g = g || g1;
        p = p || p1;

        // System messages count as one source: the sum of the once and loop counters must be above
        // 0.
        bool s = mChatModel.sysOnceNum + mChatModel.sysLoopNum > 0 ? true : false;
        bool h = mChatModel.hornNum > 0 ? true : false;

        m_s_chat_tip.SetActive(w || g || s || h || p);
    }

    private void onNeedHide()
    {
    }

    private void onGsRewardUpdate()
    {
        bool isTip = ClientSocketState.gm_player_gs_reward_update == 0 ? false : true;
        m_s_gs_tip.SetActive(isTip);
    }

    private void onInfoUpdate()
    {
        bool isAchieveTip = false;
        // This flag counts only when it equals exactly 1, unlike the other tips, which test for
        // non-zero.
        bool isNickTip = ClientSocketState.gm_player_change_nick_update == 1 ? true : false;
        m_s_info_tip.SetActive(isAchieveTip || isNickTip);
    }

    private void onChangeEquipSucc(int skillid)
    {
        setSkill(skillid);
    }

    /// <summary>
    /// The notice popup opens only when Common.isShowNotice is set and the flag is non-zero; OnHide
    /// closes it by name.
    /// </summary>
    private void onNoticeUpdate()
    {
		if (!Common.isShowNotice) {
			return;
		}

        bool isTip = ClientSocketState.gm_player_notice_update == 0 ? false : true;
        if (isTip)
        {
            Common.ui.OpenPopUpWindow("UI/Common/NoticePop", null, true);
        }
    }

    private void onTeamUpdate()
    {
        bool isTip = ClientSocketState.gm_player_team_update == 0 ? false : true;
        bool isMsgTip = ClientSocketState.gm_player_msg_update == 0 ? false : true;
        // The team marker merges the team and message flags.
        m_s_zd_tip.SetActive(isTip || isMsgTip);
    }

    private void onFriendUpdate()
    {
        bool isFollowTip = ClientSocketState.gm_player_follow_update == 0 ? false : true;
        bool isFansTip = ClientSocketState.gm_player_fans_update == 0 ? false : true;
        bool isChouTip = ClientSocketState.gm_player_chouren_update == 0 ? false : true;
        // The friend marker lights if any of the three flags is non-zero.
        m_s_friend_tip.SetActive(isFollowTip || isFansTip || isChouTip);
    }

    private void onEquipUpdate()
    {
        bool isTip = ClientSocketState.gm_player_equip_update == 0 ? false : true;
        m_s_equip_tip.SetActive(isTip);
    }

    private void onHeadUpdate()
    {
        bool isTip = ClientSocketState.gm_player_head_update == 0 ? false : true;
        m_s_head_tip.SetActive(isTip);
    }

    private void onGroupChange()
    {
        setGroupTip();
    }

    private void onBeginPlaySucc()
    {
        Common.ui.SwitchWin("UI/Battle/GameViewWin", null, true, false);
    }


    /// <summary>
    /// -1 passes through as the default head. Other ids are keys into
    /// StaticDataModel.mStaticBallDic, whose entry supplies the display picId; a missing key throws
    /// KeyNotFoundException. needAnim makes setHead play the avatar animation.
    /// </summary>
    private void onPicChangeSucc(int picId)
    {
        int cfgId = picId;
        if (picId != -1)
        {
            cfgId = StaticDataModel.mStaticBallDic[picId].picId;
        }
        setHead(cfgId,true);
    }

    private void onRoleInfoSucc()
    {
        // The item package is requested when nothing is cached yet or when the item flag is 1.
        if (mInfoModel.itemDic.Count == 0 || ClientSocketState.gm_player_item_update == 1)
        {
            mInfoModel.DoGetItemPkgAsk();
        }

        //如果是测试账号，则直接进入急速模式战斗
        if (Common.res.isBattleTest)
        {
            playAsk(0);
        }

        // Cleared before refInfo, so later MV_REFRESH_ROLE_INFO_SUCC notes are handled again.
        isOpening = false;
        refInfo();
        // Opens the panel chosen in OnShow; close only leaves the sub-panel hidden.
        updatePanel(selectType);
        onHeadUpdate();
        onEquipUpdate();
        onFriendUpdate();
        onNoticeUpdate();
        onTeamUpdate();
        onInfoUpdate();
        onGsRewardUpdate();
        onNeedHide();
        onTalkUpdate();
        onMailUpdate();
        onChestUpdate();
    }

    /// <summary>
    /// setSkill and setHead return early when the id is unchanged, so a repeated refresh does not
    /// reload the avatar or icon.
    /// </summary>
    private void refInfo()
    {
        setGroupTip();
        setInVHTip();
        setSkill(mInfoModel.selfRoleVO.equipId);
        setHead(mInfoModel.selfRoleVO.picId);
        m_txt_nick.text = mInfoModel.selfRoleVO.nick;
        // The lock marker uses the same level-5 threshold as onGsfClick.
        Boolean isLock = mInfoModel.selfRoleVO.lv < 5 ? true : false;
        m_gs_lock.SetActive(isLock);
    }

    private void setInVHTip()
    {
        m_go_invh_tip.SetActive(mInfoModel.selfRoleVO.isInVHBattle);
    }

    private void setGroupTip()
    {
        if (mBattleModel.groupLeaderId != -1)
        {
            m_s_team_tip.SetActive(true);
            m_team_gan_tip.SetActive(true);
        }
        else
        {
            m_s_team_tip.SetActive(false);
            m_team_gan_tip.SetActive(false);
        }
    }

    //picId为-1则用默认图标
    private void setHead(int picId,bool needAnim = false)
    {
        // A repeated id returns before anything else, so needAnim is ignored in that case too.
        if (lastHeadPicId == picId)
        {
            return;
        }
        lastHeadPicId = picId;
        // Old head children are removed and the skill icon is moved back before any new asset
        // request.
        MyTools.DestroyChildren(m_t_avatar.gameObject);
        m_t_skill.transform.localPosition = skillAwakePos;
        if (picId == -1)
        {
            // -1 loads the default head as a plain texture on m_t_avatar.
            Common.res.GetHeadPicId(picId, delegate(UnityEngine.Object asset)
            {
                m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
            });
        }
        else
        {
            // Any other id clears the texture and instantiates a head prefab under m_t_avatar.
            m_t_avatar.mainTexture=null;
            MyTools.DestroyChildren(m_t_avatar.gameObject);
            Common.res.GetHeadUIId(picId, delegate(UnityEngine.Object asset)
            {
                go_head = asset as GameObject;
                Common.res.AddChildNotWindows(m_t_avatar.gameObject, go_head);

                // A prefab with pic_layer is a spine head. Its skeleton is built only in the
                // innermost callback, once atlas, json and material have all been fetched.
                Transform picLayer = go_head.transform.Find("pic_layer");
                if (picLayer != null)
                {
                    // Reset so that Update keeps trying to set the sorting order if the renderer
                    // is not found in the callback.
                    isSet = false;
                    float pic_layer_scale = picLayer.localScale.x;
                    // Transform.Find returns null when SkeAnim is absent, so .gameObject would
                    // then throw.
                    SkeletonAnimation skeAnim = picLayer.Find("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();
                    Common.res.GetSpineAtals(picId, delegate(UnityEngine.Object atlasAsset)
                    {
                        TextAsset atlas = atlasAsset as TextAsset;
                        Common.res.GetSpineJson(picId, delegate(UnityEngine.Object jsonAsset)
                        {
                            TextAsset json = jsonAsset as TextAsset;
                            Common.res.GetSpineMaterial(picId, delegate(UnityEngine.Object materialAsset)
                            {
                                Material material = materialAsset as Material;
                                skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset(material, atlas, json);
                                skeAnim.Reset();
                                skeAnim.loop = true;
                                skeAnim.AnimationName = "idle";
                                if (go_head.GetComponentInChildren<MeshRenderer>() != null)
                                {
                                    go_head.GetComponentInChildren<MeshRenderer>().sortingOrder = 0;
                                    isSet = true;
                                }
                                go_head.transform.localScale = Vector3.one;
                                MyTools.InitEffect(go_head, 3000, 3);
                                bonefollower.boneName = "maozi";
                                bonefollower.followZPosition = false;
                                bonefollower.followBoneRotation = false;
                                bonefollower.SkeletonRenderer = go_head.GetComponentInChildren<SkeletonRenderer>();
                                // For example, boneScale 1.5 with a pic_layer x scale of 100 gives
                                // 1.5 * 100 * 0.01 = 1.5.
                                scaleskill = bonefollower.boneScale * pic_layer_scale * 0.01f;
                            });
                        });
                    });
                }
                else
                {
                    // Sprite heads get a 2x2 UITexture under a head scaled 256, which renders at
                    // 512 units.
                    if (go_head.transform.Find("sprite_layer") != null)
                    {
                        GameObject sprite_layer = go_head.transform.Find("sprite_layer").gameObject;
                        Common.res.GetHeadPicId(picId, delegate(UnityEngine.Object spriteasset)
                        {
                            UITexture t = sprite_layer.AddComponent<UITexture>();
                            t.mainTexture = spriteasset as Texture;
                            t.width = 2;
                            t.height = 2;
                        });
                    }
                    scaleskill = 1.0f;
                    go_head.transform.localScale = new Vector3(256, 256, 256);
                }

                // The skill icon is rescaled only when a skill is equipped, because setSkill hides
                // it for -1.
                if (mInfoModel.selfRoleVO.equipId != -1)
                {
                    m_t_skill.transform.localScale = new Vector3(scaleskill, scaleskill, scaleskill);
                }
            });
        }
        // The animation, if the avatar has one, is played right after the load requests are
        // issued.
        if (needAnim)
        {
            Animation anim = m_t_avatar.GetComponent<Animation>();
            if (anim != null)
            {
                anim.Play();
            }
        }
    }
    /// <summary>
    /// Sets the sorting order of the first MeshRenderer in go_head to 0 once, for the case where it
    /// was not present when the spine callback ran.
    /// </summary>
    void Update()
    {
        if (go_head != null&& go_head.GetComponentInChildren<MeshRenderer>()!=null && !isSet)
        {
            go_head.GetComponentInChildren<MeshRenderer>().sortingOrder = 0;
            isSet = true;
        }
    }

    //skillId为-1就隐藏技能贴图
    private void setSkill(int skillId)
    {
        // The icon is reloaded only when the id changes; -1 hides it without a load.
        if (lastSkillId == skillId)
        {
            return;
        }
        lastSkillId = skillId;
        if (skillId != -1)
        {
            Common.res.GetEquipPicId(skillId, delegate(UnityEngine.Object asset)
            {
                m_t_skill.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_skill.gameObject.SetActive(true);
                // The icon takes the current scaleskill at the moment its texture arrives.
                m_t_skill.transform.localScale = new Vector3(scaleskill, scaleskill, scaleskill);
            });
        }
        else
        {
            m_t_skill.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Boxed int data is converted to EPanelType, and any other boxed type throws. Null means no
    /// panel. For example, data 0 selects the enum member with value 0.
    /// </summary>
    public override void OnShow(object data = null)
    {
        if (data != null)
        {
            selectType = (EPanelType)((int)data);
        }
        else
        {
            selectType = EPanelType.close;
        }
        mInfoModel.DoRoleInfoAsk();
        mPaymentModel.DoCheckReceiptsAsk();

        // Unused assets are released on every show of this window.
        Resources.UnloadUnusedAssets();

        isOpening = true;
        
        // A pending share success is announced once, then the static flag is cleared so the note
        // is not sent again.
        if (WelteVex.WPTool.isWchatShareSucc)
        {
            Common.facade.SendNotification(InfoNote.VV_SHARE_SUCC);
            WelteVex.WPTool.isWchatShareSucc = false;
        }

        // The invite button is shown only when Common.isOpenShare is true.
        m_btn_yaoqing.SetActive(Common.isOpenShare);
    }

    /// <summary>
    /// Resetting both caches to -2 makes the next show rebuild the head and skill icon, even if the
    /// ids are unchanged.
    /// </summary>
    public override void OnHide()
    {
        isOpening = false;

        lastHeadPicId = -2;
        lastSkillId = -2;

        clearSubWin();
        MyTools.DestroyChildren(m_t_avatar.gameObject);
        selectType = EPanelType.close;
        Common.ui.ClosePopUpWinByName("UI/Common/NoticePop");
    }

    /// <summary>
    /// The child window is hidden before its objects are destroyed, and it is nulled so a second
    /// call skips it. The panel is left inactive and the three buttons visible.
    /// </summary>
    private void clearSubWin()
    {
        if (contentWin != null)
        {
            contentWin.OnHide();
            contentWin = null;
        }
        MyTools.DestroyChildren(m_go_subwin);
        m_sub_panel.SetActive(false);
        m_btn_xsf.SetActive(true);
        m_btn_gsf.SetActive(true);
        m_btn_tzf.SetActive(true);
    }

    #region 所有子面板相关

    /// <summary>
    /// Any existing sub-window is cleared first. For close, the panel is hidden and the method
    /// returns. Otherwise the panel slides in and one window is created. An enum value other than
    /// js, zb or tz shows an empty panel with contentWin left null.
    /// </summary>
    private void updatePanel(EPanelType panelType)
    {
        bool isShow = panelType != EPanelType.close ? true : false;
        clearSubWin();
        m_sub_panel.SetActive(isShow);
        m_btn_xsf.SetActive(!isShow);
        m_btn_gsf.SetActive(!isShow);
        m_btn_tzf.SetActive(!isShow);
        if (!isShow)
        {
            return;
        }
        TweenPosition twp = TweenPosition.Begin(m_sub_panel, 0.2f, vecIn);
        twp.from = vecOut;

        switch (panelType)
        {
            case EPanelType.js:
            case EPanelType.zb:
                // js and zb share the same prefab, and only the tab passed to OnShow differs.
                contentWin = Common.res.AddChildLocal(m_go_subwin, "UI/Info/RoleAndSkillWin").GetComponent<GWindow>();
                if (panelType == EPanelType.js)
                {
                    contentWin.OnShow(ERoleTab.js);
                }
                else
                {
                    contentWin.OnShow(ERoleTab.equip);
                }
                break;
            case EPanelType.tz:
                contentWin = Common.res.AddChildLocal(m_go_subwin, "UI/Battle/TeamBattleWin").GetComponent<GWindow>();
                contentWin.OnShow();
                break;
        }
    }

    #endregion
}

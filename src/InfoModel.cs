/*
 * Keeps the client's account and profile state and handles each server request and reply for it.
 * Public Do...Ask methods send requests through Common.gServer.SendMsg. The facade hands the reply
 * notifications to NotifyHandler, which routes each type string to one handler. That handler
 * updates the cached role, items, achievements, records, seasons or ranks, then broadcasts an
 * "mv_" notification that views react to by reading the properties. Some requests store their
 * argument in a field that the matching reply handler reads later, which pairs a reply with the
 * latest request of that kind. Login credentials live in PlayerPrefs, and checkLogin, onLoginBack,
 * onContention and DoLinkLoginServer together drive login and reconnection.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

/// <summary>
/// Implementing INoticeResponder lets the facade ask for NotificationList and deliver matching
/// notifications to NotifyHandler.
/// </summary>
public class InfoModel : Model, INoticeResponder
{
    public const string NAME = "InfoModel";

    /// <summary>
    /// Reply handlers reassign the role, role-info and self-rank fields to whatever their Parse
    /// calls return. Callers should read the property again after an "mv_" notification rather than
    /// keep an old reference.
    /// </summary>
    private RoleVO mSelfRoleVO = new RoleVO();
    /// <summary>
    /// The list and dictionary fields are emptied and refilled in place by their handlers, so the
    /// same collection object is kept and only its contents change.
    /// </summary>
    private List<BsxxVO> mBsxxList = new List<BsxxVO>();
    private List<AchievementVO> mAchievementList = new List<AchievementVO>();
    private Dictionary<int, ItemVO> mItemDic = new Dictionary<int, ItemVO>();
    private List<GameRecordVO> mGameRecordList = new List<GameRecordVO>();
    private RoleInfoVO mRoleInfoVO = new RoleInfoVO();
    private List<SeasonVO> mSeasonList = new List<SeasonVO>();
    private List<DiyChangeHeadVO> mDiyHeadList = new List<DiyChangeHeadVO>();
    private List<SeasonRankVO> mSeasonRankList = new List<SeasonRankVO>();
    private SeasonRankVO mSelfSeasonRank = new SeasonRankVO();
    public string uploadFileId = string.Empty;
    /// <summary>
    /// code and resetAccId are set together by onSubmitValidationBack (and both cleared on failure)
    /// and then sent by DoSubmitPasswordAsk. Until a validation succeeds, a password submit carries
    /// empty strings.
    /// </summary>
    private string code = string.Empty;
    private string resetAccId = string.Empty;
    /// <summary>
    /// NotificationList returns these types to the facade. A type listed here without a case in
    /// NotifyHandler's switch is received and ignored, so a new reply needs both an entry here and
    /// a case there.
    /// </summary>
    private IList<string> _noticeList = new string[]{"csvs_load_succ",
                                                    "game_no_conention",
                                                    "remote_notice_BindRoleBack",
                                                    "remote_notice_RoleInfoBack",
                                                    "remote_notice_BattleInfoBack",
                                                    "remote_notice_ChangePicBack",
                                                    "remote_notice_LoginBack",
                                                    "remote_notice_GetNicknameBack",
                                                    "remote_notice_CreateRoleBack",
                                                    "remote_notice_GetOtherRoleBack",
                                                    "remote_notice_ChangePassword",
                                                    "remote_notice_ChangeEquipBack",
                                                    "remote_notice_SessionExpire",
                                                    "remote_notice_RefreshRoleInfoBack",
                                                    "remote_notice_RefreshEquipsBack",
                                                    "remote_notice_RefreshCharacterBack",
                                                    "remote_notice_ChangeIpStateBack",
                                                    "remote_notice_GetAchievementBack",
                                                    "remote_notice_GetAchievementRewardBack",
                                                    "gm_get_ip_succ",
                                                    "remote_notice_GetItemPackageBack",
                                                    "remote_notice_BuyPowerBack",
                                                    "remote_notice_GetServerIdBack",
                                                    "remote_notice_GetValidationBack",
                                                    "remote_notice_SubmitValidationBack",
                                                    "remote_notice_SubmitPasswordBack",
                                                    "remote_notice_GetShareCoinBack",
                                                    "remote_notice_BindValidationBack",
                                                    "remote_notice_RegisterValidationBack",
                                                    "remote_notice_SellItemBack",
                                                    "remote_notice_ChangeSexBack",
                                                    "remote_notice_ChangeDiyPicIdBack",
                                                    "remote_notice_ChangeCosDiyPicIdBack",
                                                    "remote_notice_GetPowerTimeBack",
                                                    "remote_notice_ChangeNickNameBack",
                                                    "remote_notice_GetTSTCode",
                                                    "remote_notice_DeleteDiyPicIdBack",
                                                    "remote_notice_GetGameRecord",
                                                    "remote_notice_DianzanBack",
                                                    "remote_notice_GetSeasonInfoBack",
                                                    "remote_notice_UploadSuccess",
                                                    "remote_notice_GetReplacePhotoWallBack",
                                                    "remote_notice_GetSeasonRankBack"};

    /// <summary>
    /// Each property returns the cached object itself, not a copy, so a caller that changes it
    /// changes the model's state.
    /// </summary>
    public RoleVO selfRoleVO
    {
        get
        {
            return mSelfRoleVO;
        }
    }

    public List<BsxxVO> bsxxList
    {
        get
        {
            return mBsxxList;
        }
    }

    public List<AchievementVO> achievementList
    {
        get
        {
            return mAchievementList;
        }
    }

    public Dictionary<int, ItemVO> itemDic
    {
        get
        {
            return mItemDic;
        }
    }

    public List<GameRecordVO> gameRecordList
    {
        get
        {
            return mGameRecordList;
        }
    }

    /// <summary>
    /// Holds the other player last loaded by onGetOtherRoleBack. onDianzanBack and
    /// onDeleteDiyPicIdBack both edit this object, whichever role it currently is.
    /// </summary>
    public RoleInfoVO roleInfoVOSelect
    {
        get
        {
            return mRoleInfoVO;
        }
    }

    public List<SeasonVO> seasonList
    {
        get
        {
            return mSeasonList;
        }
    }

    public List<DiyChangeHeadVO> diyHeadList
    {
        get
        {
            return mDiyHeadList;
        }
    }

    public List<SeasonRankVO> seasonRankList
    {
        get
        {
            return mSeasonRankList;
        }
    }

    public SeasonRankVO selfSeasonRank
    {
        get
        {
            return mSelfSeasonRank;
        }
    }

    /// <summary>
    /// Set only by onGetPowerTimeBack, together with leftTimeTick. It is not counted down here, so
    /// a consumer subtracts the real time elapsed since leftTimeTick to get the current remainder.
    /// </summary>
    private int mLeftTime = 0;

    public long lastRoleId = 0;

    public int leftTime
    {
        get
        {
            return mLeftTime;
        }
    }

    /// <summary>
    /// The Time.realtimeSinceStartup value at the moment leftTime was received. Since it uses real
    /// time, elapsed time is measured independently of Time.timeScale.
    /// </summary>
    public float leftTimeTick = 0;

    /// <summary>
    /// Registering in the constructor means notifications start arriving as soon as the model
    /// exists, before any other setup by the caller.
    /// </summary>
    public InfoModel()
    {
		Common.facade.RegisterResponder(this);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    /// <summary>
    /// Remote reply cases pass note.Body cast with "as" to RemoteMessageVO. The three local types
    /// (csvs_load_succ, game_no_conention, gm_get_ip_succ) ignore the body. Types with no case do
    /// nothing.
    /// </summary>
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "csvs_load_succ":
                checkLogin();
                break;
            case "remote_notice_BindRoleBack":
                onBindRoleBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RoleInfoBack":
                onRoleInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BattleInfoBack":
                onBattleInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangePicBack":
                onChangePicBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_LoginBack":
                onLoginBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetNicknameBack":
                onGetNicknameBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_CreateRoleBack":
                onCreateRoleBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetOtherRoleBack":
                onGetOtherRoleBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangePassword":
                onChangePassword(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeEquipBack":
                onChangeEquipBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SessionExpire":
                onSessionExpire(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RefreshRoleInfoBack":
                onRefreshRoleInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RefreshEquipsBack":
                onRefreshEquipsBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RefreshCharacterBack":
                onRefreshCharacterBack(note.Body as RemoteMessageVO);
                break;
            case "game_no_conention":
                onContention();
                break;
            case "remote_notice_ChangeIpStateBack":
                onChangeIpStateBack(note.Body as RemoteMessageVO);
                break;
            case "gm_get_ip_succ":
                DoSetAddrAsk();
                break;
            case "remote_notice_GetAchievementBack":
                onGetAchievementBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetAchievementRewardBack":
                onGetAchievementRewardBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetItemPackageBack":
				onGetItemPkgSucc(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BuyPowerBack":
                onBuyPowerBack(note.Body as  RemoteMessageVO);
                break;
            case "remote_notice_GetServerIdBack":
                onGetServerIdBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetValidationBack":
                onGetValidationBack(note.Body as  RemoteMessageVO);
                break;
            case "remote_notice_SubmitValidationBack":
                onSubmitValidationBack(note.Body as  RemoteMessageVO);
                break;
            case "remote_notice_SubmitPasswordBack":
                onSubmitPasswordBack(note.Body as  RemoteMessageVO);
                break;
            case "remote_notice_GetShareCoinBack":
                onGetShareCoinBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BindValidationBack":
                onBindValidationBack(note.Body as  RemoteMessageVO);
                break;
            case "remote_notice_RegisterValidationBack":
                onRegisterValidationBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SellItemBack":
                onSellItemBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeSexBack":
                onChangeSexBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeDiyPicIdBack":
                onChangeDiyPicIdBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetPowerTimeBack":
                onGetPowerTimeBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeNickNameBack":
                onChangeNickNameBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetTSTCode":
                onGetTSTCode(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_DeleteDiyPicIdBack":
                onDeleteDiyPicIdBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeCosDiyPicIdBack":
                onChangeCosDiyPicIdBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetGameRecord":
                onGetGameRecord(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_DianzanBack":
                onDianzanBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetSeasonInfoBack":
                onSeasonInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_UploadSuccess":
                onUploadSuccess(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetReplacePhotoWallBack":
                onGetReplacePhotoWallBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetSeasonRankBack":
                onGetSeasonRankBack(note.Body as RemoteMessageVO);
                break;
        }   
    }

    /// <summary>
    /// On success, replaces the player's own rank entry and rebuilds the rank list in the order the
    /// server sent it. On any error code nothing is changed and no notification is sent.
    /// </summary>
    private void onGetSeasonRankBack(RemoteMessageVO data)
    {
        // The message is cast before the error check, but it is only read inside the success
        // branch.
        GS2CGetSeasonRankBack vo = data.MsgData as GS2CGetSeasonRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mSelfSeasonRank = SeasonRankVO.Parse(vo.mySeasonInfo);

            this.mSeasonRankList.Clear();
            for (int i = 0; i < vo.seasonInfo.Count; i++)
            {
                SeasonRankVO seasonvo = SeasonRankVO.Parse(vo.seasonInfo[i]);
                this.mSeasonRankList.Add(seasonvo);
            }
            Common.facade.SendNotification("mv_get_season_rank_succ");
        }
    }

    public void DoGetSeasonRankAsk()
    {
        Common.gServer.SendMsg(new C2GSGetSeasonRankAsk(), false);
    }

    /// <summary>
    /// Rebuilds mDiyHeadList from the reply's cosPicList. The old entries are discarded before the
    /// new ones are parsed.
    /// </summary>
    private void onGetReplacePhotoWallBack(RemoteMessageVO data)
    {
        GS2CGetReplacePhotoWallBack vo = data.MsgData as GS2CGetReplacePhotoWallBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            this.mDiyHeadList.Clear();
            for (int i = 0; i < vo.cosPicList.Count; i++)
            {
                DiyChangeHeadVO diyvo = DiyChangeHeadVO.Parse(vo.cosPicList[i]);
                this.mDiyHeadList.Add(diyvo);
            }
            Common.facade.SendNotification("mv_get_replace_photo_wall_succ");
        }
    }

    public void DoGetReplacePhotoWallAsk()
    {
        Common.gServer.SendMsg(new C2GSGetReplacePhotoWallAsk(), false);
    }

    private void onChangeCosDiyPicIdBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_cos_diy_head_change_succ");
        }
    }

    public void DoChangeCosDiyPicIdAsk(string diyFileId)
    {
        Common.gServer.SendMsg(new C2GSChangeCosDiyPicIdAsk(diyFileId), false);
    }

    /// <summary>
    /// Confirms to views that the server accepted a file id reported by DoUploadInfoSucc.
    /// </summary>
    private void onUploadSuccess(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_upload_success_succ");
        }
    }

    public void DoUploadInfoSucc(string fileId)
    {
        Common.gServer.SendMsg(new C2GSUploadSuccess(fileId), false);
    }

    /// <summary>
    /// Replaces mSeasonList with the seasons in the reply for the role id that DoSeasonInfoAsk
    /// requested.
    /// </summary>
    private void onSeasonInfoBack(RemoteMessageVO data)
    {
        GS2CGetSeasonInfoBack vo = data.MsgData as GS2CGetSeasonInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            this.mSeasonList.Clear();
            for (int i = 0; i < vo.seasonInfo.Count; i++)
            {
                this.mSeasonList.Add(SeasonVO.Parse(vo.seasonInfo[i]));
            }
            Common.facade.SendNotification("mv_get_season_info_succ");
        }
    }

    public void DoSeasonInfoAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSGetSeasonInfoAsk(roleId), false);
    }

    /// <summary>
    /// The returned like state and count are written to whatever role mRoleInfoVO holds, without
    /// comparing role ids. It therefore assumes the like targeted the role last loaded by
    /// DoGetOtherRoleAsk.
    /// </summary>
    private void onDianzanBack(RemoteMessageVO data)
    {
        GS2CDianzanBack vo = data.MsgData as GS2CDianzanBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            roleInfoVOSelect.zanstate = vo.state;
            roleInfoVOSelect.zannum = vo.count;
            Common.facade.SendNotification("mv_dian_zan_succ");
        }
        else
        {
            Common.facade.SendNotification("mv_dian_zan_fail");
        }
    }

    public void DoDianzanAsk(long roleid, int state)
    {
        Common.gServer.SendMsg(new C2GSDianzanAsk(roleid, state), false);
    }

    /// <summary>
    /// The reply carries one sex value for the whole request, and it is copied onto every parsed
    /// record. For example, three records all get the same vo.sex.
    /// </summary>
    private void onGetGameRecord(RemoteMessageVO data)
    {
        GS2CGetGameRecord vo = data.MsgData as GS2CGetGameRecord;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            this.mGameRecordList.Clear();
            for (int i = 0; i < vo.gameRecord.Count; i++)
            {
                GameRecordVO gvo = GameRecordVO.Parse(vo.gameRecord[i]);
                gvo.sex = vo.sex;
                this.mGameRecordList.Add(gvo);
            }

            Common.facade.SendNotification("mv_get_game_record_succ");
        }
    }

    public void DoGetGameRecordAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSGetGameRecordAsk(roleId), false);
    }

    /// <summary>
    /// Removes only the first photo whose diyPhotoId equals the id remembered by
    /// DoDeleteDiyPicIdAsk, then forgets that id. If no photo matches, the list is unchanged but
    /// the success notification is still sent.
    /// </summary>
    private void onDeleteDiyPicIdBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            for (int i = 0; i < roleInfoVOSelect.photoLists.Count; i++)
            {
                if (roleInfoVOSelect.photoLists[i].diyPhotoId == diyFileId)
                {
                    roleInfoVOSelect.photoLists.RemoveAt(i);
                    break;
                }
            }
            diyFileId = string.Empty;
            Common.facade.SendNotification("mv_delete_diy_picid_succ");
        }
        else
        {
            Common.facade.SendNotification("mv_delete_diy_picid_fail");
        }
    }

    /// <summary>
    /// Set by DoDeleteDiyPicIdAsk and cleared only on a successful reply. Only one deletion can be
    /// pending at a time, because a new request overwrites it.
    /// </summary>
    private string diyFileId = string.Empty;
    public void DoDeleteDiyPicIdAsk(string diyPicId)
    {
        diyFileId = diyPicId;
        Common.gServer.SendMsg(new C2GSDeleteDiyPicIdAsk(diyPicId), false);
    }


    // 得到文件上传的token
    private void onGetTSTCode(RemoteMessageVO data)
    {
        // Stores the app id and signature in Common for later access, and passes vo.diyPicId along
        // as the notification body.
        GS2CGetTSTCode vo = data.MsgData as GS2CGetTSTCode;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.AccessAppId = vo.appId;
            Common.AccessKeySign = vo.sign;
            Common.facade.SendNotification("mv_get_tst_code_succ", vo.diyPicId);
        }
    }

    public void DoGetTSTCodeAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTSTCode(), false);
    }

    private void onChangeNickNameBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_change_nick_succ");
        }
    }

    public void DoChangeNickAsk(string nick)
    {
        Common.gServer.SendMsg(new C2GSChangeNickNameAsk(nick), false);
    }

    /// <summary>
    /// Records both the remaining time and the real-time moment it arrived, so leftTime can later
    /// be adjusted by the seconds that have passed since leftTimeTick.
    /// </summary>
    private void onGetPowerTimeBack(RemoteMessageVO data)
    {
        GS2CGetPowerTimeBack vo = data.MsgData as GS2CGetPowerTimeBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mLeftTime = vo.time;
            leftTimeTick = Time.realtimeSinceStartup;
            Common.facade.SendNotification("mv_get_power_time_succ");
        }
    }

    public void DoGetPowerTimeAsk()
    {
        Common.gServer.SendMsg(new C2GSGetPowerTimeAsk(), false);
    }

    private void onChangeDiyPicIdBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_diy_head_change_succ");
        }
    }

    public void DoChangeDiyPicIdAsk(int headId)
    {
        Common.gServer.SendMsg(new C2GSChangeDiyPicIdAsk(headId), false);
    }

    private void onChangeSexBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_sex_change_succ");
        }
    }

    public void DoChangeSexAsk(int sex)
    {
        Common.gServer.SendMsg(new C2GSChangeSexAsk(sex), false);
    }

    /// <summary>
    /// lastSaleId and lastSaleNum remember the most recent DoSellItemAsk, because the sell reply is
    /// applied using these values. Only one sale can be pending at a time.
    /// </summary>
    private int lastSaleId = 0;
    private int lastSaleNum = 0;
    /// <summary>
    /// On success, subtracts the sold count from the cached stack. For example, holding 3 of item 5
    /// and selling 2 leaves 1; selling 3 drops it to 0 and removes the entry. An item missing from
    /// mItemDic is skipped, but the success notification still carries lastSaleId.
    /// </summary>
    private void onSellItemBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            if (mItemDic.ContainsKey(lastSaleId))
            {
                ItemVO vo = mItemDic[lastSaleId];
                vo.num = vo.num - lastSaleNum;
                if (vo.num <= 0)
                {
                    mItemDic.Remove(lastSaleId);
                }
                else
                {
                    // Writing vo back keeps the dictionary entry current whether ItemVO is a class
                    // or a struct.
                    mItemDic[lastSaleId] = vo ;
                }
            }
            Common.facade.SendNotification("mv_sale_item_succ",lastSaleId);
        }
        else
        {
            Common.facade.SendNotification("mv_sale_item_fail");
        }
    }

    /// <summary>
    /// The request is sent first and the ids are recorded right after, before any reply can be
    /// handled.
    /// </summary>
    public void DoSellItemAsk(int saleId, int saleNum)
    {
        Common.gServer.SendMsg(new C2GSSellItemAsk(saleId, saleNum), false);
        lastSaleId = saleId;
        lastSaleNum = saleNum;
    }

    private void onRegisterValidationBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_register_validation_succ");
        }
    }

    public void DoRegisterValidationAsk(string accId)
    {
        Common.gServer.SendMsg(new C2GSRegisterValidationAsk(accId), false);
    }

    private void onBindValidationBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_bind_validation_succ");
        }
    }

    public void DoBindValidationAsk(string accId)
    {
        Common.gServer.SendMsg(new C2GSBindValidationAsk(accId), false);
    }

    /// <summary>
    /// Passes the old coin count as the body and stores the new one. For example, 10 becomes 15,
    /// listeners receive 10, and they can read 15 from selfRoleVO to show a gain of 5.
    /// </summary>
    private void onGetShareCoinBack(RemoteMessageVO data)
    {
        GS2CGetShareCoinBack vo = data.MsgData as GS2CGetShareCoinBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            int oldNum = mSelfRoleVO.shareCoin;
            mSelfRoleVO.shareCoin = vo.count;
            Common.facade.SendNotification("mv_get_share_coin_succ",oldNum);
        }
    }

    public void DoGetShareCoinAsk()
    {
        Common.gServer.SendMsg(new C2GSGetShareCoinAsk(), false);
    }

    /// <summary>
    /// The new password is saved locally only when the stored accId is the account that was reset.
    /// Resetting another account therefore leaves this device's saved credentials alone.
    /// </summary>
    private void onSubmitPasswordBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            if (PlayerPrefs.HasKey("accId") && PlayerPrefs.GetString("accId") == resetAccId)
            {
                PlayerPrefs.SetString("pwd", reset_pwd);
            }
            Common.facade.SendNotification("mv_reset_pwd_succ");
        }
    }

    /// <summary>
    /// Holds the password from the last DoSubmitPasswordAsk until onSubmitPasswordBack decides
    /// whether to store it.
    /// </summary>
    private string reset_pwd = string.Empty;
    /// <summary>
    /// Must follow a successful onSubmitValidationBack, which supplies resetAccId and code. The
    /// request uses those fields, not any argument.
    /// </summary>
    public void DoSubmitPasswordAsk(string pwd)
    {
        Common.gServer.SendMsg(new C2GSSubmitPasswordAsk(resetAccId, pwd,code), false);
        reset_pwd = pwd;
    }

    /// <summary>
    /// On failure both fields are cleared, so a later password submit cannot reuse a stale account
    /// and code pair.
    /// </summary>
    private void onSubmitValidationBack(RemoteMessageVO data)
    {
        GS2CSubmitValidationBack vo = data.MsgData as GS2CSubmitValidationBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            code = vo.code;
            resetAccId = vo.username;
            Common.facade.SendNotification("mv_fix_code_succ");
        }
        else
        {
            code = string.Empty;
            resetAccId = string.Empty;
            Common.facade.SendNotification("mv_fix_code_fail");
        } 
    }

    /// <summary>
    /// The code parameter hides the field of the same name. Only the argument is sent, and the
    /// field is set from the reply instead.
    /// </summary>
    public void DoSubmitValidationAsk(string accId, string code)
    {
        Common.gServer.SendMsg(new C2GSSubmitValidationAsk(accId,code), false);
    }

    private void onGetValidationBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_get_code_succ");
        }
    }

    /**
     * 获取验证码
     */
    public void DoGetValidationAsk(string accId)
    {
        Common.gServer.SendMsg(new C2GSGetValidationAsk(accId), false);
    }

    private void onGetServerIdBack(RemoteMessageVO data)
    {
        GS2CGetServerIdBack vo = data.MsgData as GS2CGetServerIdBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.serverId = vo.serverId;
        }
    }

    public void DoGetServerIdAsk()
    {
    }

    private void onBuyPowerBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_buy_power_succ");
        }
    }

    public void DoBuyPowerAsk()
    {
        Common.gServer.SendMsg(new C2GSBuyPowerAsk(), false);
    }

    /// <summary>
    /// Rebuilds the item dictionary keyed by item id. The indexer is used instead of Add, so a
    /// duplicate id in the reply overwrites the earlier entry rather than throwing.
    /// </summary>
    private void onGetItemPkgSucc(RemoteMessageVO data)
    {
        GS2CGetItemPackageBack vo = data.MsgData as GS2CGetItemPackageBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mItemDic.Clear();
            for (int i = 0; i < vo.itemList.Count; i++)
            {
                ItemVO itemVO = ItemVO.Parse(vo.itemList[i]);
                mItemDic[itemVO.id] = itemVO;
            }
            Common.facade.SendNotification("mv_get_item_pkg_succ");
        }
    }

    public void DoGetItemPkgAsk()
    {
        Common.gServer.SendMsg(new C2GSGetItemPackageAsk(), false);
    }

    private void onGetAchievementBack(RemoteMessageVO data)
    {
        GS2CGetAchievementBack vo = data.MsgData as GS2CGetAchievementBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mAchievementList.Clear();
            for (int i = 0; i < vo.achievementInfo.Count; i++)
            {
                AchievementVO achvo = AchievementVO.Parse(vo.achievementInfo[i]);

                mAchievementList.Add(achvo);
            }
            Common.facade.SendNotification("mv_get_achievement_succ");
        }
    }

    public void DoGetAchievementAsk()
    {
        Common.gServer.SendMsg(new C2GSGetAchievementAsk(), false);
    }

    /// <summary>
    /// The id from the last DoGetAchievementRewardAsk. The success notification carries it because
    /// the reply itself is not read for an id.
    /// </summary>
    int lastGetId = 0;
    private void onGetAchievementRewardBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_get_achievement_reward_succ", lastGetId);
        }
        else
        {
            Common.facade.SendNotification("mv_get_achievement_reward_fail");
        }
    }

    public void DoGetAchievementRewardAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSGetAchievementRewardAsk(id), false);
        lastGetId = id;
    }

    private void onChangeIpStateBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_ip_change_succ");
        }
    }

    public void DoChangeIpStateAsk(int ipstate)
    {
        Common.gServer.SendMsg(new C2GSChangeIpStateAsk(ipstate), false);
    }

    /// <summary>
    /// Counts automatic re-logins after a connection loss. onLoginBack resets it on any login
    /// reply, so it only reaches 2 when two attempts in a row get no reply.
    /// </summary>
    int reconnectCount = 0;
    /// <summary>
    /// When true, the next successful login keeps the cached data and the current window, and only
    /// resets this flag.
    /// </summary>
    public bool IsGameEndLogin = false;
    /// <summary>
    /// Does nothing while both Common.IsInPayment and Common.isInBattleWin are set. With
    /// reconnectCount at 0 or 1 and no battle connection, it logs in again and counts the attempt.
    /// At 2 or more, if auto-reconnect is on, it turns auto-reconnect off and shows a dialog whose
    /// confirm runs onReConnect. Any other combination does nothing.
    /// </summary>
    private void onContention()
    {
        if (Common.IsInPayment && Common.isInBattleWin)
        {
            return;
        }
        if (reconnectCount >= 2 && Common.IsAutoReconnect)
        {
            Common.IsAutoReconnect = false;
            Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
        }
        else if (reconnectCount < 2 && !Common.isContentBattle)
        {
            checkLogin(true);
            reconnectCount++;
        }
    }

    /// <summary>
    /// Merges the returned head ids into the existing role via RoleVO.ParseHead and stores the
    /// result.
    /// </summary>
    private void onRefreshCharacterBack(RemoteMessageVO data)
    {
        GS2CRefreshCharacterBack vo = data.MsgData as GS2CRefreshCharacterBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mSelfRoleVO = RoleVO.ParseHead(mSelfRoleVO, vo.headIds);
            Common.facade.SendNotification("mv_refresh_character_succ");
        }
    }

    public void DoRefreshCharacterAsk()
    {
        Common.gServer.SendMsg(new C2GSRefreshCharacterAsk(), false);
    }

    /// <summary>
    /// Merges the returned equipment into the existing role via RoleVO.EquipParse.
    /// </summary>
    private void onRefreshEquipsBack(RemoteMessageVO data)
    {
        GS2CRefreshEquipsBack vo = data.MsgData as GS2CRefreshEquipsBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mSelfRoleVO = RoleVO.EquipParse(mSelfRoleVO, vo.equips);
            Common.facade.SendNotification("mv_refresh_equips_succ");
        }
    }

    public void DoRefreshEquipsAsk()
    {
        Common.gServer.SendMsg(new C2GSRefreshEquipsAsk(), false);
    }

    private void onRefreshRoleInfoBack(RemoteMessageVO data)
    {
        GS2CRefreshRoleInfoBack vo = data.MsgData as GS2CRefreshRoleInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            int newLv = 0;
            if(vo.roleInfo.roleid == mSelfRoleVO.roleId && vo.roleInfo.lv > mSelfRoleVO.lv && mSelfRoleVO.lv != 0)
            {
                newLv = vo.roleInfo.lv;
            }

            int showJifen = 0;
            int oldJifen = 0;
            int oldDuambwei = 0;
            int newJifen = 0;
            int newDuanwei = 0;
            //积分和段位改变了显示对话框
            if(vo.roleInfo.roleid == mSelfRoleVO.roleId && vo.roleInfo.jifen > mSelfRoleVO.jifen && mSelfRoleVO.jifen != 0)
            {
                showJifen = vo.roleInfo.jifen - mSelfRoleVO.jifen;
                oldJifen = mSelfRoleVO.jifen;
                oldDuambwei = mSelfRoleVO.duanwei;
                newJifen = vo.roleInfo.jifen;
                newDuanwei = vo.roleInfo.duanwei;

                Hashtable h = new Hashtable()
                {
                    {"showJifen",showJifen},
                    {"oldJifen",oldJifen},
                    {"oldDuanWei",oldDuambwei},
                    {"newJifen",newJifen},
                    {"newDuanwei",newDuanwei}
                };
                Common.ui.OpenPopUpWindow("UI/Social/SeasonJifenShow", Common.ui.topTweenLayer, h);
            }

            // The role is updated only after the popup data is taken, and the level-up value is
            // sent as the body (0 meaning no level-up).
            mSelfRoleVO = RoleVO.Parse(mSelfRoleVO, vo.roleInfo);
            Common.facade.SendNotification("mv_refresh_role_info_succ",newLv);
        }
    }

    private void DoRefreshRoleInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSRefreshRoleInfoAsk(), false);
    }

    /// <summary>
    /// Shows the same reconnect dialog that onContention uses, and tells views the session has
    /// ended.
    /// </summary>
    private void onSessionExpire(RemoteMessageVO data)
    {
        Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
        Common.facade.SendNotification("mv_session_expire");
    }

    /// <summary>
    /// Confirming the dialog reconnects from scratch and logs in again.
    /// </summary>
    private void onReConnect()
    {
        DoLinkLoginServer();
    }

    private void onChangeEquipBack(RemoteMessageVO data)
    {
        GS2CChangeEquipBack vo = data.MsgData as GS2CChangeEquipBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mSelfRoleVO.equipId = vo.equipId;
            Common.facade.SendNotification("mv_change_equip_succ",vo.equipId);
        }
    }

    public void DoChangeEquipAsk(int equipId)
    {
        Common.gServer.SendMsg(new C2GSChangeEquipAsk(equipId), false);
    }

    /// <summary>
    /// Holds the password from the last DoChangePwdAsk. On success it becomes the stored "pwd" that
    /// checkLogin sends next time.
    /// </summary>
    private string new_pwd = string.Empty;
    private void onChangePassword(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            PlayerPrefs.SetString("pwd", new_pwd);
            Common.facade.SendNotification("mv_change_pwd_succ");
        }
    }

    public void DoChangePwdAsk(string old,string npwd)
    {
        Common.gServer.SendMsg(new C2GSChangePassword(old,npwd), false);
        new_pwd = npwd;
    }

    /// <summary>
    /// Replaces mRoleInfoVO with the other player's data, which later like and photo-delete replies
    /// edit.
    /// </summary>
    private void onGetOtherRoleBack(RemoteMessageVO data)
    {
        GS2CGetOtherRoleBack vo = data.MsgData as GS2CGetOtherRoleBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mRoleInfoVO = RoleInfoVO.Parse(vo);
            Common.facade.SendNotification("mv_get_other_role_succ");
        }
    }

    public void DoGetOtherRoleAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSGetOtherRoleAsk(roleId), false);
    }

    /// <summary>
    /// On success, saves the new account id so a later checkLogin can use it together with a stored
    /// password.
    /// </summary>
    private void onCreateRoleBack(RemoteMessageVO data)
    {
        GS2CCreateRoleBack vo = data.MsgData as GS2CCreateRoleBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            DoGetServerIdAsk();
            Common.isCreateRole = true;
            PlayerPrefs.SetString("accId", vo.accountId); 
            Common.facade.SendNotification("mv_create_role_succ");
        }
        else
        { 
            Common.facade.SendNotification("mv_create_role_fail");
        }
    }

    public void DoCreateRoleAsk(string accId, string pwd, string nick, int type, string devId, string code = "")
    {
        // The package field is always sent as "android", whatever platform runs the client.
        string pkg = "android";
        Common.gServer.SendMsg(new C2GSCreateRoleAsk(accId, pwd, nick, type, devId,pkg,code), false);
    }

    private void onGetNicknameBack(RemoteMessageVO data)
    {
        GS2CGetNicknameBack vo = data.MsgData as GS2CGetNicknameBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_get_nickname_succ", vo.nickname);
        }
    }

    public void DoGetNicknameAsk()
    {
        Common.gServer.SendMsg(new C2GSGetNicknameAsk(), false);
    }

    /// <summary>
    /// Hands the address from the login reply to Common.ipInfo.
    /// </summary>
    private void getIP(string ip)
    {
        Common.ipInfo.getIP(ip);
    }

    /// <summary>
    /// Runs on gm_get_ip_succ and reports Common.country_id and Common.city to the server.
    /// </summary>
    public void DoSetAddrAsk()
    {
        Common.gServer.SendMsg(new C2GSSetAddrAsk(Common.country_id, Common.city), false);
    }

    /// <summary>
    /// checkLogin sets this before each login it starts, and onLoginBack clears it after every
    /// reply. That is how a failed credential login is retried exactly once.
    /// </summary>
    private bool needShowLoginWin;
    static Dictionary<string, int> ec;
    /// <summary>
    /// If a login started by checkLogin fails, the stored accId and pwd are deleted and a device
    /// login is sent. That retry does not set needShowLoginWin, so a second failure does not loop.
    /// On success without IsGameEndLogin, cached items and role are reset. The window then switches
    /// to LoginWin for an empty account id, or to MainUIWin otherwise.
    /// </summary>
    private void onLoginBack(RemoteMessageVO data)
    {
        reconnectCount = 0;
        GS2CLoginBack vo = data.MsgData as GS2CLoginBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
			Common.isLoginSucc = true;
            // Pending iOS purchase data is handed off for verification again on every successful
            // login.
            if (Common.ios_data_list != null)
            {
                Common.facade.SendNotification("ios_iap_verify_order_ask", Common.ios_data_list);
            }

            if (!IsGameEndLogin)
            {
                clearInfo();
                DoGetServerIdAsk();
                PlayerPrefs.SetString("accId", vo.accountId); 
                getIP(vo.ip);
                if (vo.accountId == string.Empty)
                {
                    Common.ui.SwitchWin("UI/Main/LoginWin");
                }
                else
                {
                    Common.facade.SendNotification("mv_login_succ");
                    Common.ui.SwitchWin("UI/Main/MainUIWin", null, true,true);
                }
            }
            else
            {
                IsGameEndLogin = false;
            }
        }
        else if( needShowLoginWin )
        {
            PlayerPrefs.DeleteKey("accId");
            PlayerPrefs.DeleteKey("pwd");
            DoLoginAsk(Common.devId, string.Empty,0, false);
        }
        needShowLoginWin = false;
    }

    /// <summary>
    /// Resets only items and the player's role. Other lists stay until their own replies rebuild
    /// them.
    /// </summary>
    private void clearInfo()
    {
        mItemDic.Clear();
        mSelfRoleVO = new RoleVO();
    }

    /// <summary>
    /// A type 0 request sends the device id with an empty password and then deletes the stored
    /// accId and pwd. After that, checkLogin also falls back to a device login.
    /// </summary>
    public void DoLoginAsk(string devId, string pwd, int type, bool isfirst = false)
    {
        Common.gServer.SendMsg(new C2GSLoginAsk(devId, pwd, type), isfirst);
        if (type == 0)
        {
            PlayerPrefs.DeleteKey("accId");
            PlayerPrefs.DeleteKey("pwd");
        }
    }

    private void onChangePicBack(RemoteMessageVO data)
    {
        GS2CChangePicBack vo = data.MsgData as GS2CChangePicBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification("mv_change_picid_succ", vo.picId);
        }
    }

    public void DoChangePicAsk(int picBaseId)
    {
        Common.gServer.SendMsg(new C2GSChangePicAsk(picBaseId), false);
    }

    private void onBattleInfoBack(RemoteMessageVO data)
    {
        GS2CBattleInfoBack vo = data.MsgData as GS2CBattleInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mBsxxList.Clear();
            for (int i = 0; i < vo.battleInfo.Count; i++)
            {
                BsxxVO b = BsxxVO.Parse(vo.battleInfo[i]);
                mBsxxList.Add(b);
            }
            Common.facade.SendNotification("mv_battle_info_list_succ");
        }
    }
    public void DoBattleInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSBattleInfoAsk(), false);
    }

    /// <summary>
    /// Replaces the player's role and stores the app id and bucket name in Common. onGetTSTCode
    /// also writes AccessAppId, so whichever reply arrives later wins.
    /// </summary>
    private void onRoleInfoBack(RemoteMessageVO data)
    {
        GS2CRoleInfoBack vo = data.MsgData as GS2CRoleInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mSelfRoleVO = RoleVO.Parse(vo.role);
            Common.AccessAppId = vo.appId;
            Common.AccessBucket = vo.bucketName;
            Common.facade.SendNotification("mv_role_info_succ");
        }
    }

    /// <summary>
    /// Stores the server-returned account and password, so the next checkLogin logs in with
    /// credentials (type 1) instead of the device id.
    /// </summary>
    private void onBindRoleBack(RemoteMessageVO data)
    {
        GS2CBindRoleBack vo = data.MsgData as GS2CBindRoleBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            PlayerPrefs.SetString("accId", vo.accountId);
            PlayerPrefs.SetString("pwd", vo.password);
            Common.facade.SendNotification("mv_bind_role_succ");
        }
    }

    public void DoBindRoleAsk(string oldAccId, string accId, string pwd,string code)
    {
        Common.gServer.SendMsg(new C2GSBindRoleAsk(oldAccId, accId, pwd,code), false);
    }

    /// <summary>
    /// Uses type 1 with the stored accId and pwd only when both keys exist. Otherwise it uses type
    /// 0 with Common.devId and an empty password. In that case DoLoginAsk deletes whichever key was
    /// present.
    /// </summary>
    public void checkLogin(bool isfirst = false)
    {
        int type = 0;
        string dev = Common.devId;
        string pwd = string.Empty;
        if (PlayerPrefs.HasKey("pwd") && PlayerPrefs.HasKey("accId"))
        {
            type = 1;
            pwd = PlayerPrefs.GetString("pwd");
            dev = PlayerPrefs.GetString("accId");
        }
        needShowLoginWin = true;
        DoLoginAsk(dev, pwd, type, isfirst);
    }

    /// <summary>
    /// Closes and reopens the connection to Common.host and Common.port and records them as the
    /// last address. It clears isContentBattle so onContention's automatic re-login is not blocked,
    /// then logs in with isfirst set.
    /// </summary>
    public void DoLinkLoginServer()
    {
        Common.gServer.isConnecting = true;
        Common.gServer.Close();
        Common.gServer.Connect(Common.host, Common.port, false);
        Common.lastIP = Common.host;
        Common.lastPort = Common.port;
        Common.isContentBattle = false;
        checkLogin(true);
    }

    public void DoRoleInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSRoleInfoAsk(), false);
    }

    //加载至你背包有的物品
    public ItemVO getItemVO(int id)
    {
        // The parsed item is a fallback for ids not in the package. When the id is owned, the
        // cached entry with its real count is returned instead.
        ItemVO vo = ItemVO.Parse(id);
        if (mItemDic.ContainsKey(id))
        {
            vo = mItemDic[id];
        }
        return vo;
    }

    /// <summary>
    /// Comparison for sorting by descending progress. For example, jindu 80 against 30 returns -1,
    /// so the 80 sorts first, and equal values return 0.
    /// </summary>
    public int sortRequireRole(AvatarVO a, AvatarVO b)
    {
        if (a.jindu > b.jindu)
        {
            return -1;
        }
        else if (a.jindu < b.jindu)
        {
            return 1;
        }
        return 0;
    }

    public void checkJinDu(AvatarVO aSelf,bool needCheckmin = true)
    {
        AvatarVO vo = aSelf;
        // An avatar not yet owned is measured against the requirements of the avatar parsed from
        // local.baseIdMinId, unless needCheckmin is false.
        if (!aSelf.isGet && needCheckmin)
        {
            vo = AvatarVO.Parse(aSelf.local.baseIdMinId);
        }
        int max = 0;
        int cur = 0;
        foreach (int key in vo.local.requireDic.Keys)
        {
            int needNum = vo.local.requireDic[key];
            int mynum = getItemVO(key).num;
            // Each requirement counts at most its needed amount. For example, needing 10 of item 1
            // and 5 of item 2 while owning 12 and 2 gives cur 10 + 2 = 12 and max 15, so jindu is
            // 80.
            mynum = mynum > needNum ? needNum : mynum;
            max += needNum;
            cur += mynum;
        }
        float ratio = 0;
        // With no requirements max stays 0 and progress is 0. The cast truncates, so 2 of 3 gives
        // 66.
        if (max != 0)
        {
            ratio = (cur * 1.0f) / (max * 1.0f);
        }
        vo.jindu = (int)(ratio * 100);
        // The result is copied back because vo may be a different avatar from aSelf.
        aSelf.jindu = vo.jindu;
    }

    //有的是够你包包需要的东西
    public bool hasItem(AvatarVO a)
    {
        bool isHas = true;
        // Returns false at the first requirement whose owned count is short. An avatar with no
        // requirements returns true.
        foreach (int key in a.local.requireDic.Keys)
        {
            int needNum = a.local.requireDic[key];
            int mynum = getItemVO(key).num;
            if (mynum < needNum)
            {
                isHas = false;
                return isHas;
            }
        }
        return isHas;
    }

    /// <summary>
    /// Reads counts straight from mItemDic and treats a missing id as 0. An item with an empty
    /// heChengDic returns true.
    /// </summary>
    public bool isItemHechengFull(ItemVO vo)
    {
        bool getIt = true;
        foreach (int key in vo.localvo.heChengDic.Keys)
        {
            int needNum = vo.localvo.heChengDic[key];
            int outnum = 0;
            if (mItemDic.ContainsKey(key))
            {
                outnum = mItemDic[key].num;
            }
            if (outnum < needNum)
            {
                getIt = false;
                break;
            }
        }

        return getIt;
    }
}

/*
 * Maps numeric message ids to decoder objects implementing IRemoteMessage, kept in one static
 * table that is built on first access. The messageDic getter builds the table on demand by calling
 * registerDecoder. That method swaps in a fresh dictionary and fills it with one newly created
 * decoder per id. Each id therefore yields the same decoder instance on every lookup until
 * registerDecoder runs again. Ids are grouped in bands with gaps between them.
 */
using System.Collections.Generic;
	
// 所有解码器
public class RemoteDecoders
{
	/// <summary>
	/// Null until the first messageDic read or an explicit registerDecoder call; null is what tells
	/// the getter to build the table.
	/// </summary>
	private static Dictionary<int, IRemoteMessage> mMessageDic = null;
	
	/// <summary>
	/// Carries no state; every member is static, so no instance is needed to reach the table.
	/// </summary>
	public RemoteDecoders()
	{
	}
	
	/// <summary>
	/// Using the returned dictionary's indexer with an unregistered id, such as 18 or 101, throws
	/// KeyNotFoundException; TryGetValue or ContainsKey avoids that.
	/// </summary>
	public static Dictionary<int, IRemoteMessage> messageDic {
		get {
			if (mMessageDic == null) registerDecoder();
			return mMessageDic;
		}
	}
	
	/// <summary>
	/// Calling this again discards the current table and every decoder in it and puts new instances
	/// in their place, so code still holding a decoder from before keeps the old object.
	/// </summary>
	public static void registerDecoder()
	{
		// The field must be assigned first: the writes below go through messageDic, whose getter
		// then sees a non-null field and returns it instead of calling back into this method.
		mMessageDic = new Dictionary<int, IRemoteMessage>();
		// Indexer assignment adds or overwrites, so registering an id twice silently keeps only
		// the later decoder. Ids 0 through 40 are contiguous except that 18 has no entry.
		messageDic[0] = new RDPingBack();
		messageDic[1] = new RDLoginBack();
		messageDic[2] = new RDCreateRoleBack();
		messageDic[3] = new RDNewUserPush();
		messageDic[4] = new RDBindRoleBack();
		messageDic[5] = new RDRoleInfoBack();
		messageDic[6] = new RDBattleInfoBack();
		messageDic[7] = new RDBeginPlayBack();
		messageDic[8] = new RDChangePicBack();
		messageDic[9] = new RDGetRankBack();
		messageDic[10] = new RDGetOtherRoleBack();
		messageDic[11] = new RDGetServerIdBack();
		messageDic[12] = new RDGetNicknameBack();
		messageDic[13] = new RDJoinBattleBack();
		messageDic[14] = new RDCreateTeamBack();
		messageDic[15] = new RDGetTeamListBack();
		messageDic[16] = new RDChangePassword();
		messageDic[17] = new RDApplyTeamBack();
		messageDic[19] = new RDExitTeamBack();
		messageDic[20] = new RDRemoveTeamBack();
		messageDic[21] = new RDGetTeamInfoBack();
		messageDic[22] = new RDCancelApplyTeamBack();
		messageDic[23] = new RDInviteTeamBack();
		messageDic[24] = new RDInviteResultBack();
		messageDic[25] = new RDSendInviteResult();
		messageDic[26] = new RDGetMessageBack();
		messageDic[27] = new RDQuitGameBack();
		messageDic[28] = new RDSessionExpire();
		messageDic[29] = new RDRefreshRoleInfoBack();
		messageDic[30] = new RDRefreshEquipsBack();
		messageDic[31] = new RDRefreshCharacterBack();
		messageDic[32] = new RDGetShareBack();
		messageDic[33] = new RDPushTeamMessageResult();
		messageDic[34] = new RDGetShareCoinBack();
		messageDic[35] = new RDChangeSexBack();
		messageDic[36] = new RDChangeDiyPicIdBack();
		messageDic[37] = new RDChangeNickNameBack();
		messageDic[38] = new RDChangeCosDiyPicIdBack();
		messageDic[39] = new RDGetPingbiListBack();
		messageDic[40] = new RDPingbiListOptionBack();
		// A second band starts at 100; ids 101 and 105 are skipped.
		messageDic[100] = new RDSetAddrBack();
		messageDic[102] = new RDFrameInfoPush();
		messageDic[103] = new RDSplitBack();
		messageDic[104] = new RDShotBack();
		messageDic[106] = new RDCastSkillBack();
		messageDic[107] = new RDGameEnd();
		messageDic[108] = new RDPlayerDead();
		messageDic[109] = new RDTeamInfoList();
		messageDic[110] = new RDRebornBack();
		// Ids 200 to 215 are contiguous; the later bands begin at multiples of 100, with their
		// first id at either 0 or 1 within the band.
		messageDic[200] = new RDGetDoubleFriendABack();
		messageDic[201] = new RDGetFriendBack();
		messageDic[202] = new RDGetFansBack();
		messageDic[203] = new RDGetChourenBack();
		messageDic[204] = new RDGuanzhuBack();
		messageDic[205] = new RDInviteGroupBack();
		messageDic[206] = new RDBeInvite();
		messageDic[207] = new RDAcceptGroupBack();
		messageDic[208] = new RDSendCaptain();
		messageDic[209] = new RDCompleteGroup();
		messageDic[210] = new RDGetAllowGroupBack();
		messageDic[211] = new RDChangeEquipBack();
		messageDic[212] = new RDRandomTeam();
		messageDic[213] = new RDGroupTeamDissolution();
		messageDic[214] = new RDExitGroupBack();
		messageDic[215] = new RDDeletMessageBack();
		messageDic[300] = new RDBuyEquipBack();
		messageDic[301] = new RDBuyPicBack();
		messageDic[302] = new RDSellItemBack();
		messageDic[400] = new RDChangeIpStateBack();
		messageDic[500] = new RDSelectRoleBack();
		messageDic[600] = new RDChatBack();
		messageDic[601] = new RDChatListBack();
		messageDic[602] = new RDGetChatCountBack();
		messageDic[603] = new RDSendPrivateChatBack();
		messageDic[701] = new RDGetAchievementBack();
		messageDic[702] = new RDGetAchievementRewardBack();
		messageDic[801] = new RDGetTeamInterfaceBack();
		messageDic[802] = new RDGetTeamShopBack();
		messageDic[803] = new RDBuyTeamShopBack();
		messageDic[804] = new RDGetTeamBattleGroupBack();
		messageDic[805] = new RDChangeNoticeBack();
		messageDic[997] = new RDProdutionListBack();
		messageDic[998] = new RDIAPVerifyOrderBack();
		messageDic[999] = new RDThirdOrderBack();
		messageDic[1000] = new RDPushRoomInfo();
		messageDic[1001] = new RDEnterRoomBack();
		messageDic[1002] = new RDResendEnterRoom();
		messageDic[1003] = new RDKillInfoBroadCast();
		messageDic[1004] = new RDKillNumBroadCast();
		messageDic[1005] = new RDPlayerKillNum();
		messageDic[1006] = new RDWatchGame();
		messageDic[1007] = new RDWatcherNum();
		messageDic[1101] = new RDGetItemPackageBack();
		messageDic[1102] = new RDEvoLutionBack();
		messageDic[1103] = new RDGetHechengItemBack();
		messageDic[1104] = new RDComposeSkin();
		messageDic[1200] = new RDVHModeReward();
		messageDic[1201] = new RDVHModeLifeInfo();
		messageDic[1202] = new RDBuyPowerBack();
		messageDic[1203] = new RDGetPowerTimeBack();
		messageDic[1301] = new RDBuyCoinBack();
		messageDic[1302] = new RDGetMagicBoxBack();
		messageDic[1303] = new RDBuyMagicBoxBack();
		messageDic[1304] = new RDGetVipInterfaceBack();
		messageDic[1401] = new RDGetValidationBack();
		messageDic[1402] = new RDSubmitValidationBack();
		messageDic[1403] = new RDSubmitPasswordBack();
		messageDic[1404] = new RDBindValidationBack();
		messageDic[1405] = new RDRegisterValidationBack();
		messageDic[1501] = new RDGetSignBack();
		messageDic[1502] = new RDGetSignRewardBack();
		messageDic[1601] = new RDSendSmallRadioInfo();
		messageDic[1602] = new RDBuyRadioBack();
		messageDic[1603] = new RDSendPicRadioInfo();
		messageDic[1604] = new RDSendSystemRadioInfo();
		messageDic[1701] = new RDGetMailListBack();
		messageDic[1702] = new RDGetMailInfoBack();
		messageDic[1703] = new RDGetAttachmentBack();
		messageDic[1704] = new RDDeleteMailBack();
		messageDic[1801] = new RDGetGameRecord();
		messageDic[1802] = new RDDianzanBack();
		messageDic[1901] = new RDGetTSTCode();
		messageDic[1902] = new RDUploadSuccess();
		messageDic[1903] = new RDDeleteDiyPicIdBack();
		messageDic[1904] = new RDGetReplacePhotoWallBack();
		messageDic[2001] = new RDGetSeasonInfoBack();
		messageDic[2002] = new RDGetSeasonRankBack();
	}
}

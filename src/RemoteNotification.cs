/// <summary>
/// 注册所有的notification
/// </summary>
public class RemoteNotification
{
	/// <summary>
	/// Each value is the prefix remote_notice_ followed by the constant's own name. This one and
	/// those through ChangePassword share their suffixes with the decoders registered under ids 0
	/// to 16 in RemoteDecoders. Being const, the strings are copied into every assembly that uses
	/// them, so a changed value takes effect there only after that assembly is rebuilt.
	/// </summary>
	public const string PingBack = "remote_notice_PingBack";
	public const string LoginBack = "remote_notice_LoginBack";
	public const string CreateRoleBack = "remote_notice_CreateRoleBack";
	public const string NewUserPush = "remote_notice_NewUserPush";
	public const string BindRoleBack = "remote_notice_BindRoleBack";
	public const string RoleInfoBack = "remote_notice_RoleInfoBack";
	public const string BattleInfoBack = "remote_notice_BattleInfoBack";
	public const string BeginPlayBack = "remote_notice_BeginPlayBack";
	public const string ChangePicBack = "remote_notice_ChangePicBack";
	public const string GetRankBack = "remote_notice_GetRankBack";
	public const string GetOtherRoleBack = "remote_notice_GetOtherRoleBack";
	public const string GetServerIdBack = "remote_notice_GetServerIdBack";
	public const string GetNicknameBack = "remote_notice_GetNicknameBack";
	public const string JoinBattleBack = "remote_notice_JoinBattleBack";
	public const string CreateTeamBack = "remote_notice_CreateTeamBack";
	public const string GetTeamListBack = "remote_notice_GetTeamListBack";
	public const string ChangePassword = "remote_notice_ChangePassword";
	/// <summary>
	/// ApplyTeamBack pairs by name with id 17 and ExitTeamBack with id 19; no decoder is registered
	/// under 18, and no constant sits between these two.
	/// </summary>
	public const string ApplyTeamBack = "remote_notice_ApplyTeamBack";
	public const string ExitTeamBack = "remote_notice_ExitTeamBack";
	public const string RemoveTeamBack = "remote_notice_RemoveTeamBack";
	public const string GetTeamInfoBack = "remote_notice_GetTeamInfoBack";
	public const string CancelApplyTeamBack = "remote_notice_CancelApplyTeamBack";
	public const string InviteTeamBack = "remote_notice_InviteTeamBack";
	public const string InviteResultBack = "remote_notice_InviteResultBack";
	public const string SendInviteResult = "remote_notice_SendInviteResult";
	public const string GetMessageBack = "remote_notice_GetMessageBack";
	public const string QuitGameBack = "remote_notice_QuitGameBack";
	public const string SessionExpire = "remote_notice_SessionExpire";
	public const string RefreshRoleInfoBack = "remote_notice_RefreshRoleInfoBack";
	public const string RefreshEquipsBack = "remote_notice_RefreshEquipsBack";
	public const string RefreshCharacterBack = "remote_notice_RefreshCharacterBack";
	public const string GetShareBack = "remote_notice_GetShareBack";
	public const string PushTeamMessageResult = "remote_notice_PushTeamMessageResult";
	public const string GetShareCoinBack = "remote_notice_GetShareCoinBack";
	public const string ChangeSexBack = "remote_notice_ChangeSexBack";
	public const string ChangeDiyPicIdBack = "remote_notice_ChangeDiyPicIdBack";
	public const string ChangeNickNameBack = "remote_notice_ChangeNickNameBack";
	public const string ChangeCosDiyPicIdBack = "remote_notice_ChangeCosDiyPicIdBack";
	public const string GetPingbiListBack = "remote_notice_GetPingbiListBack";
	public const string PingbiListOptionBack = "remote_notice_PingbiListOptionBack";
	/// <summary>
	/// This group mirrors by name the decoders for ids 100 to 110, in the same order in which they
	/// are registered.
	/// </summary>
	public const string SetAddrBack = "remote_notice_SetAddrBack";
	public const string FrameInfoPush = "remote_notice_FrameInfoPush";
	public const string SplitBack = "remote_notice_SplitBack";
	public const string ShotBack = "remote_notice_ShotBack";
	public const string CastSkillBack = "remote_notice_CastSkillBack";
	public const string GameEnd = "remote_notice_GameEnd";
	public const string PlayerDead = "remote_notice_PlayerDead";
	public const string TeamInfoList = "remote_notice_TeamInfoList";
	public const string RebornBack = "remote_notice_RebornBack";
	/// <summary>
	/// These names match decoders 200 through 215. DeletMessageBack is spelled as its decoder
	/// RDDeletMessageBack is, and the string value carries the same spelling.
	/// </summary>
	public const string GetDoubleFriendABack = "remote_notice_GetDoubleFriendABack";
	public const string GetFriendBack = "remote_notice_GetFriendBack";
	public const string GetFansBack = "remote_notice_GetFansBack";
	public const string GetChourenBack = "remote_notice_GetChourenBack";
	public const string GuanzhuBack = "remote_notice_GuanzhuBack";
	public const string InviteGroupBack = "remote_notice_InviteGroupBack";
	public const string BeInvite = "remote_notice_BeInvite";
	public const string AcceptGroupBack = "remote_notice_AcceptGroupBack";
	public const string SendCaptain = "remote_notice_SendCaptain";
	public const string CompleteGroup = "remote_notice_CompleteGroup";
	public const string GetAllowGroupBack = "remote_notice_GetAllowGroupBack";
	public const string ChangeEquipBack = "remote_notice_ChangeEquipBack";
	public const string RandomTeam = "remote_notice_RandomTeam";
	public const string GroupTeamDissolution = "remote_notice_GroupTeamDissolution";
	public const string ExitGroupBack = "remote_notice_ExitGroupBack";
	public const string DeletMessageBack = "remote_notice_DeletMessageBack";
	/// <summary>
	/// These three pair by name with ids 300, 301 and 302.
	/// </summary>
	public const string BuyEquipBack = "remote_notice_BuyEquipBack";
	public const string BuyPicBack = "remote_notice_BuyPicBack";
	public const string SellItemBack = "remote_notice_SellItemBack";
	/// <summary>
	/// ChangeIpStateBack and SelectRoleBack each stand alone in their bands, at ids 400 and 500.
	/// </summary>
	public const string ChangeIpStateBack = "remote_notice_ChangeIpStateBack";
	public const string SelectRoleBack = "remote_notice_SelectRoleBack";
	/// <summary>
	/// These pair with ids 600 to 603. The constants follow registration order rather than
	/// alphabetical order, so a new notice is easiest to match when it is placed in the same
	/// position as its decoder.
	/// </summary>
	public const string ChatBack = "remote_notice_ChatBack";
	public const string ChatListBack = "remote_notice_ChatListBack";
	public const string GetChatCountBack = "remote_notice_GetChatCountBack";
	public const string SendPrivateChatBack = "remote_notice_SendPrivateChatBack";
	/// <summary>
	/// These pair with ids 701 and 702; the 700 band starts at 701, with nothing registered at 700.
	/// </summary>
	public const string GetAchievementBack = "remote_notice_GetAchievementBack";
	public const string GetAchievementRewardBack = "remote_notice_GetAchievementRewardBack";
	/// <summary>
	/// These are the notice names for ids 801 to 805. Like every constant here, the value contains
	/// no id, so the pairing exists only through the shared name.
	/// </summary>
	public const string GetTeamInterfaceBack = "remote_notice_GetTeamInterfaceBack";
	public const string GetTeamShopBack = "remote_notice_GetTeamShopBack";
	public const string BuyTeamShopBack = "remote_notice_BuyTeamShopBack";
	public const string GetTeamBattleGroupBack = "remote_notice_GetTeamBattleGroupBack";
	public const string ChangeNoticeBack = "remote_notice_ChangeNoticeBack";
	/// <summary>
	/// ProdutionListBack, IAPVerifyOrderBack and ThirdOrderBack match ids 997 to 999, which sit
	/// just below the 1000 band.
	/// </summary>
	public const string ProdutionListBack = "remote_notice_ProdutionListBack";
	public const string IAPVerifyOrderBack = "remote_notice_IAPVerifyOrderBack";
	public const string ThirdOrderBack = "remote_notice_ThirdOrderBack";
	/// <summary>
	/// These are eight names for ids 1000 through 1007. KillInfoBroadCast and KillNumBroadCast keep
	/// the capital C of their decoder names, and so do their values, so an ordinal string
	/// comparison against a lower-case variant would not match.
	/// </summary>
	public const string PushRoomInfo = "remote_notice_PushRoomInfo";
	public const string EnterRoomBack = "remote_notice_EnterRoomBack";
	public const string ResendEnterRoom = "remote_notice_ResendEnterRoom";
	public const string KillInfoBroadCast = "remote_notice_KillInfoBroadCast";
	public const string KillNumBroadCast = "remote_notice_KillNumBroadCast";
	public const string PlayerKillNum = "remote_notice_PlayerKillNum";
	public const string WatchGame = "remote_notice_WatchGame";
	public const string WatcherNum = "remote_notice_WatcherNum";
	/// <summary>
	/// These pair with ids 1101 to 1104; EvoLutionBack keeps its inner capital L in both name and
	/// value.
	/// </summary>
	public const string GetItemPackageBack = "remote_notice_GetItemPackageBack";
	public const string EvoLutionBack = "remote_notice_EvoLutionBack";
	public const string GetHechengItemBack = "remote_notice_GetHechengItemBack";
	public const string ComposeSkin = "remote_notice_ComposeSkin";
	/// <summary>
	/// These pair with ids 1200 to 1203. The two VHMode names have no Back suffix, just like their
	/// decoders RDVHModeReward and RDVHModeLifeInfo.
	/// </summary>
	public const string VHModeReward = "remote_notice_VHModeReward";
	public const string VHModeLifeInfo = "remote_notice_VHModeLifeInfo";
	public const string BuyPowerBack = "remote_notice_BuyPowerBack";
	public const string GetPowerTimeBack = "remote_notice_GetPowerTimeBack";
	/// <summary>
	/// These are the names for ids 1301 to 1304 in the 1300 band.
	/// </summary>
	public const string BuyCoinBack = "remote_notice_BuyCoinBack";
	public const string GetMagicBoxBack = "remote_notice_GetMagicBoxBack";
	public const string BuyMagicBoxBack = "remote_notice_BuyMagicBoxBack";
	public const string GetVipInterfaceBack = "remote_notice_GetVipInterfaceBack";
	/// <summary>
	/// These five names pair with ids 1401 to 1405.
	/// </summary>
	public const string GetValidationBack = "remote_notice_GetValidationBack";
	public const string SubmitValidationBack = "remote_notice_SubmitValidationBack";
	public const string SubmitPasswordBack = "remote_notice_SubmitPasswordBack";
	public const string BindValidationBack = "remote_notice_BindValidationBack";
	public const string RegisterValidationBack = "remote_notice_RegisterValidationBack";
	/// <summary>
	/// These pair with ids 1501 and 1502.
	/// </summary>
	public const string GetSignBack = "remote_notice_GetSignBack";
	public const string GetSignRewardBack = "remote_notice_GetSignRewardBack";
	/// <summary>
	/// These pair with ids 1601 to 1604. Three of them lack the Back suffix, as their decoder names
	/// do.
	/// </summary>
	public const string SendSmallRadioInfo = "remote_notice_SendSmallRadioInfo";
	public const string BuyRadioBack = "remote_notice_BuyRadioBack";
	public const string SendPicRadioInfo = "remote_notice_SendPicRadioInfo";
	public const string SendSystemRadioInfo = "remote_notice_SendSystemRadioInfo";
	/// <summary>
	/// These pair with ids 1701 to 1704.
	/// </summary>
	public const string GetMailListBack = "remote_notice_GetMailListBack";
	public const string GetMailInfoBack = "remote_notice_GetMailInfoBack";
	public const string GetAttachmentBack = "remote_notice_GetAttachmentBack";
	public const string DeleteMailBack = "remote_notice_DeleteMailBack";
	/// <summary>
	/// These pair with ids 1801 and 1802.
	/// </summary>
	public const string GetGameRecord = "remote_notice_GetGameRecord";
	public const string DianzanBack = "remote_notice_DianzanBack";
	/// <summary>
	/// These pair with ids 1901 to 1904.
	/// </summary>
	public const string GetTSTCode = "remote_notice_GetTSTCode";
	public const string UploadSuccess = "remote_notice_UploadSuccess";
	public const string DeleteDiyPicIdBack = "remote_notice_DeleteDiyPicIdBack";
	public const string GetReplacePhotoWallBack = "remote_notice_GetReplacePhotoWallBack";
	/// <summary>
	/// Ids 2001 and 2002 close the list and match the last two decoders registered.
	/// </summary>
	public const string GetSeasonInfoBack = "remote_notice_GetSeasonInfoBack";
	public const string GetSeasonRankBack = "remote_notice_GetSeasonRankBack";
}

/// <summary>
/// Holds the string names for account, profile, item, achievement, season and social notifications,
/// many as SUCC and FAIL pairs. Listeners match on the exact string. MsgToUnity sends the literal
/// "vv_photo_upload_back" rather than VV_PHOTO_UPLOAD_BACK, so the two must stay spelled alike.
/// Because C# const values are built into callers when they compile, changing a value only takes
/// effect in callers after they are rebuilt.
/// </summary>
public class InfoNote
{
	public const string MV_GET_NICKNAME_SUCC = "mv_get_nickname_succ";

	public const string MV_LOGIN_SUCC = "mv_login_succ";

	public const string MV_CREATE_ROLE_SUCC = "mv_create_role_succ";

	public const string MV_CREATE_ROLE_FAIL = "mv_create_role_fail";

	public const string MV_BIND_ROLE_SUCC = "mv_bind_role_succ";

	public const string MV_ROLE_INFO_SUCC = "mv_role_info_succ";

	public const string MV_BATTLE_INFO_LIST_SUCC = "mv_battle_info_list_succ";

	public const string MV_CHANGE_PICID_SUCC = "mv_change_picid_succ";

	public const string MV_CHANGE_EQUIP_SUCC = "mv_change_equip_succ";

	public const string MV_GET_OTHER_ROLE_SUCC = "mv_get_other_role_succ";

	public const string MV_CHANGE_PWD_SUCC = "mv_change_pwd_succ";

	public const string MV_REFRESH_EQUIPS_SUCC = "mv_refresh_equips_succ";

	public const string MV_REFRESH_CHARACTER_SUCC = "mv_refresh_character_succ";

	public const string MV_REFRESH_ROLE_INFO_SUCC = "mv_refresh_role_info_succ";

	public const string MV_IP_CHANGE_SUCC = "mv_ip_change_succ";

	public const string MV_SEX_CHANGE_SUCC = "mv_sex_change_succ";

	public const string MV_DIY_HEAD_CHANGE_SUCC = "mv_diy_head_change_succ";

	public const string MV_COS_DIY_HEAD_CHANGE_SUCC = "mv_cos_diy_head_change_succ";

	public const string MV_GET_REPLACE_PHOTO_WALL_SUCC = "mv_get_replace_photo_wall_succ";

	public const string MV_GET_ACHIEVEMENT_SUCC = "mv_get_achievement_succ";

	public const string MV_GET_ACHIEVEMENT_REWARD_SUCC = "mv_get_achievement_reward_succ";

	public const string MV_GET_ACHIEVEMENT_REWARD_FAIL = "mv_get_achievement_reward_fail";

	public const string MV_GET_ITEM_PKG_SUCC = "mv_get_item_pkg_succ";

	public const string MV_BUY_POWER_SUCC = "mv_buy_power_succ";

	public const string MV_SALE_ITEM_SUCC = "mv_sale_item_succ";

	public const string MV_SALE_ITEM_FAIL = "mv_sale_item_fail";

	public const string MV_GET_CODE_SUCC = "mv_get_code_succ";

	public const string MV_FIX_CODE_SUCC = "mv_fix_code_succ";

	public const string MV_FIX_CODE_FAIL = "mv_fix_code_fail";

	public const string MV_RESET_PWD_SUCC = "mv_reset_pwd_succ";

	public const string MV_SESSION_EXPIRE = "mv_session_expire";

	public const string MV_GET_SHARE_COIN_SUCC = "mv_get_share_coin_succ";

	public const string VV_SHARE_SUCC = "vv_share_succ";

	public const string MV_BIND_VALIDATION_SUCC = "mv_bind_validation_succ";

	public const string MV_REGISTER_VALIDATION_SUCC = "mv_register_validation_succ";

	public const string MV_GET_POWER_TIME_SUCC = "mv_get_power_time_succ";

	public const string MV_CHANGE_NICK_SUCC = "mv_change_nick_succ";

	public const string MV_GET_TST_CODE_SUCC = "mv_get_tst_code_succ";

	public const string MV_DELETE_DIY_PICID_SUCC = "mv_delete_diy_picid_succ";

	public const string MV_DELETE_DIY_PICID_FAIL = "mv_delete_diy_picid_fail";

	public const string MV_GET_GAME_RECORD_SUCC = "mv_get_game_record_succ";

	public const string MV_DIAN_ZAN_SUCC = "mv_dian_zan_succ";

	public const string MV_DIAN_ZAN_FAIL = "mv_dian_zan_fail";

	public const string MV_GET_SEASON_INFO_SUCC = "mv_get_season_info_succ";

	public const string MV_GET_SEASON_RANK_SUCC = "mv_get_season_rank_succ";

	public const string MV_UPLOAD_SUCCESS_SUCC = "mv_upload_success_succ";

	public const string VV_PHOTO_UPLOAD_BACK = "vv_photo_upload_back";

	public const string VV_SOCIAL_TAB_CHANGE = "vv_social_tab_change";
}

/// <summary>
/// Holds the string names for team notifications. These cover creating, listing, applying,
/// inviting, leaving, the team shop, battle groups and notice changes. Several requests have
/// separate SUCC and FAIL names. Listeners match on the exact string, so any literal copy of a
/// value must keep the same spelling.
/// </summary>
public class TeamNote
{
	public const string MV_CREATE_TEAM_SUCC = "mv_create_team_succ";

	public const string MV_GET_TEAM_LIST_SUCC = "mv_get_team_list_succ";

	public const string MV_GET_TEAM_MUMBER_LIST_SUCC = "mv_get_team_mumber_list_succ";

	public const string MV_APPLY_TEAM_BACK_SUCC = "mv_apply_team_back_succ";

	public const string MV_CANCEL_APPLY_TEAM_SUCC = "mv_cancel_apply_team_succ";

	public const string MV_EXIT_TEAM_SUCC = "mv_exit_team_succ";

	public const string MV_REMOTE_TEAM_SUCC = "mv_remote_team_succ";

	public const string MV_INVITE_TEAM_SUCC = "mv_invite_team_succ";

	public const string MV_INVITE_RESULT_SUCC = "mv_invite_result_succ";

	public const string MV_GET_TEAM_INTERFACE_SUCC = "mv_get_team_interface_succ";

	public const string MV_GET_TEAM_SHOP_SUCC = "mv_get_team_shop_succ";

	public const string MV_BUY_TEAM_SHOP_SUCC = "mv_buy_team_shop_succ";

	public const string MV_BUY_TEAM_SHOP_FAIL = "mv_buy_team_shop_fail";

	public const string MV_GET_TEAM_BATTLE_GROUP_SUCC = "mv_get_team_battle_group_succ";

	public const string MV_CHANGE_NOTICE_SUCC = "mv_change_notice_succ";

	public const string MV_CHANGE_NOTICE_FAIL = "mv_change_notice_fail";

	public const string MV_TEAM_INFO_CHANGE = "mv_team_info_change";
}

/// <summary>
/// Holds the string names for friend, fan and block-list notifications as constants. Listeners
/// match the exact string, so every copy of a value must stay spelled the same.
/// </summary>
public class FriendNote
{
	public const string MV_GET_FRIEND_SUCC = "mv_get_friend_succ";

	public const string MV_GET_FANS_SUCC = "mv_get_fans_succ";

	public const string MV_GET_CHOU_REN_SUCC = "mv_get_chou_ren_succ";

	public const string MV_FOLLOW_CHANGE_SUCC = "mv_follow_change_succ";

	public const string MV_SELECT_ROLE_SUCC = "mv_select_role_succ";

	public const string MV_GET_HUFEN_SUCC = "mv_get_hufen_succ";

	public const string MV_GET_PINGBI_LIST_SUCC = "mv_get_pingbi_list_succ";

	public const string MV_PINGBI_LIST_OPTION_SUCC = "mv_pingbi_list_option_succ";

	public const string MV_PINGBI_LIST_OPTION_FAIL = "mv_pingbi_list_option_fail";
}

/// <summary>
/// Declares nine string constants, each set to its own name in lower case, so code that refers to a
/// constant rather than the literal always uses the same spelling of that key.
/// </summary>
public class ActivityNote
{
	public const string MV_BUY_COIN_SUCC = "mv_buy_coin_succ";

	public const string MV_BUY_COIN_FAIL = "mv_buy_coin_fail";

	public const string MV_GET_MAGIC_BOX_SUCC = "mv_get_magic_box_succ";

	public const string MV_BUY_MAGIC_BOX_SUCC = "mv_buy_magic_box_succ";

	public const string MV_BUY_MAGIC_BOX_FAIL = "mv_buy_magic_box_fail";

	public const string VV_SHOW_NEXT_REWARD = "vv_show_next_reward";

	public const string MV_GET_SIGN_SUCC = "mv_get_sign_succ";

	public const string MV_GET_SIGN_REWARD_SUCC = "mv_get_sign_reward_succ";

	public const string MV_CHEST_HIDE_CHANGE = "mv_chest_hide_change";
}

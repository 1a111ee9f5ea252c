/// <summary>
/// Holds the string names for equipment, role and share purchase notifications.
/// </summary>
public class StoreNote
{
	public const string MV_BUY_EQUIP_SUCC = "mv_buy_equip_succ";

	public const string MV_BUY_ROLE_SUCC = "mv_buy_role_succ";

	public const string MV_GET_SHARE_SUCC = "mv_get_share_succ";
}

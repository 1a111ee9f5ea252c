/// <summary>
/// Holds the string names for chat notifications as public constants. Listeners match on the exact
/// value, so any literal copy of a value must keep the same spelling.
/// </summary>
public class ChatNote
{
	public const string MV_CHAT_BACK_SUCC = "mv_chat_back_succ";

	public const string MV_GET_CHAT_LIST_SUCC = "mv_get_chat_list_succ";

	public const string MV_GET_CHAT_COUNT_SUCC = "mv_get_chat_count_succ";

	public const string MV_BUY_RADIO_SUCC = "mv_buy_radio_succ";

	public const string MV_SEND_RADIO_INFO_SUCC = "mv_send_radio_info_succ";

	public const string VV_CHAT_PANEL_HIDE = "vv_chat_panel_hide";

	public const string VV_OPEN_CHAT_WIN = "vv_open_chat_win";

	public const string MV_SEND_PRIVATE_CHAT_SUCC = "mv_send_private_chat_succ";

	public const string VV_OPEN_CHAT_WIN_CHANGE = "vv_open_chat_win_change";
}

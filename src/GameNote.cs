/// <summary>
/// Holds the string names for game-wide notifications as public constants. These cover connection
/// state, server send, receive and timeout, system and network errors, forced client update,
/// preload and CSV load completion. The GM_PLAYER_*_UPDATE names each cover one area of player
/// data. Listeners match on the exact string, so a literal copy must keep the same spelling.
/// Because C# const values are built into callers when they compile, a changed value only reaches
/// them after a rebuild.
/// </summary>
public class GameNote
{
	public const string GAME_NO_CONENTION = "game_no_conention";

	public const string PRE_LOAD_SUCC = "pre_load_succ";

	public const string GAME_SYS_ERR = "game_sys_err";

	public const string GAME_SERVER_SEND = "game_server_send";

	public const string GAME_SERVER_RECIVE = "game_server_recive";

	public const string GAME_SERVER_TIMEOUT = "game_server_timeout";

	public const string NETWORK_ERROR = "network_error";

	public const string CLIENT_FORCE_UPDATE = "client_force_update";

	public const string CSVS_LOAD_SUCC = "csvs_load_succ";

	public const string GAME_PLAYERINFO_STATE_CHANGE = "game_playerinfo_state_change";

	public const string GM_PLAYER_INFO_UPDATE = "gm_player_info_update";

	public const string GM_PLAYER_EQUIP_UPDATE = "gm_player_equip_update";

	public const string GM_PLAYER_FRIEND_UPDATE = "gm_player_friend_update";

	public const string GM_PLAYER_NOTICE_UPDATE = "gm_player_notice_update";

	public const string GM_PLAYER_HEAD_UPDATE = "gm_player_head_update";

	public const string GM_PLAYER_TEAM_UPDATE = "gm_player_team_update";

	public const string GM_PLAYER_TALK_UPDATE = "gm_player_talk_update";

	public const string GM_PLAYER_ACHIEVEMENT_UPDATE = "gm_player_achievement_update";

	public const string GM_PLAYER_ITEM_UPDATE = "gm_player_item_update";

	public const string GM_PLAYER_GS_REWARD_UPDATE = "gm_player_gs_reward_update";

	public const string GM_PLAYER_MAIL_UPDATE = "gm_player_mail_update";

	public const string GM_PLAYER_CHEST_UPDATE = "gm_player_chest_update";

	public const string GM_PLAYER_SEASON_UPDATE = "gm_player_season_update";

	public const string GM_GET_IP_SUCC = "gm_get_ip_succ";

	public const string VV_NEED_HIDE_GAMEOBJECT = "vv_need_hide_gameobject";
}

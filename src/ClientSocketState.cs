/// <summary>
/// Player-state flags from the state int after every reply (GameManager sets them, 1 = something
/// new), and the *NewState marks a window sets once the player has seen that part.
/// </summary>
public class ClientSocketState
{
	public const int SHOW_NEW = 1;

	public static int gm_player_equip_update;
	public static int gm_player_head_update;
	public static int gm_player_follow_update;
	public static int gm_player_fans_update;
	public static int gm_player_chouren_update;
	public static int gm_player_hufen_update;
	public static int gm_player_notice_update;
	public static int gm_player_team_update;
	public static int gm_player_msg_update;
	public static int gm_player_change_nick_update;
	public static int gm_player_gs_reward_update;
	public static int gm_player_world_talk_update;
	public static int gm_player_guild_talk_update;
	public static int gm_player_pm_talk_update;
	public static int gm_player_mail_update;
	public static int gm_player_chest_update;
	public static int gm_player_item_update;

	public static int achievementNewState;
	public static int followNewState;
	public static int fansNewState;
	public static int chourenNewState;
	public static int hufenNewState;
	public static int worldTalkNewState;
	public static int guildTalkNewState;
	public static int pmTalkNewState;
	public static int mailNewState;
	public static int msgNewState;
	public static int noticeNewState;
	public static int teamNewState;
	public static int gsRewardUpdateState;
}

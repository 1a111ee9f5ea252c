/// <summary>
/// Values of ClientSocketState.gm_player_notice_update.
/// </summary>
public class NoticeType
{
	public const int NoNotice = 0;
}

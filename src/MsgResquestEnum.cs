/// <summary>
/// Request ids sent without the "game_server_send" notice: the heartbeat (RefreshRoleInfo, 29) and the
/// address mark (SetAddr, 100), whose replies GameServer does not count as received either. The others
/// name no real request.
/// </summary>
public enum MsgResquestEnum
{
	HandClickInheart = -1,
	MarkReq = 100,
	ProtoHeartBeat = 29,
	FuncClick = -4,
	TaskClick = -5
}

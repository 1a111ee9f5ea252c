/// <summary>
/// Request ids sent without the "game_server_send" notice; no real request uses these values.
/// </summary>
public enum MsgResquestEnum
{
	HandClickInheart = -1,
	MarkReq = -2,
	ProtoHeartBeat = -3,
	FuncClick = -4,
	TaskClick = -5
}

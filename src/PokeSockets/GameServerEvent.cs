namespace PokeSockets
{
	/// <summary>
	/// Socket events; each name GameServerBase/Socket raise shares its value with the name GameServer handles.
	/// </summary>
	public enum GameServerEvent
	{
		DATA_RECEIVE,
		ReceiveMsg = DATA_RECEIVE,
		CONNECTD,
		GSConnected = CONNECTD,
		NO_CONNECTION,
		NoConnection = NO_CONNECTION,
		CONNECT_FAILED,
		ConnectedFail = CONNECT_FAILED,
		AddModal,
		RemoveModal
	}
}

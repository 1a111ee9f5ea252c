namespace PokeSockets
{
	/// <summary>
	/// Socket events that GameServerBase and Socket raise to the game's handler.
	/// </summary>
	public enum GameServerEvent
	{
		ReceiveMsg,
		GSConnected,
		NoConnection,
		ConnectedFail,
		AddModal,
		RemoveModal
	}
}

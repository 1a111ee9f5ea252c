namespace PokeSockets
{
	/// <summary>
	/// Receives socket events; data is the packet body (byte[]) for ReceiveMsg, else null.
	/// </summary>
	public delegate void GameServerEventHandler(GameServerEvent e, object data);
}

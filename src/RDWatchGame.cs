/// <summary>
/// Ties the WatchGame notification name to a new GS2CWatchGame made on every CreateMsgData call.
/// </summary>
public class RDWatchGame : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.WatchGame; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CWatchGame();
	}
}

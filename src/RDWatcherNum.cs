/// <summary>
/// Ties the WatcherNum notification name to a new GS2CWatcherNum made on every CreateMsgData call.
/// </summary>
public class RDWatcherNum : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.WatcherNum; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CWatcherNum();
	}
}

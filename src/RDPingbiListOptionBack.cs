/// <summary>
/// Pairs RemoteNotification.PingbiListOptionBack with a new GS2CPingbiListOptionBack built on every
/// CreateMsgData call.
/// </summary>
public class RDPingbiListOptionBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.PingbiListOptionBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CPingbiListOptionBack();
	}
}

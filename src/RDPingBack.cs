/// <summary>
/// Pairs RemoteNotification.PingBack with a new GS2CPingBack built on every CreateMsgData call.
/// </summary>
public class RDPingBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.PingBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CPingBack();
	}
}

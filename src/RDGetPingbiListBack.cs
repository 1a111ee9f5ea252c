/// <summary>
/// Pairs RemoteNotification.GetPingbiListBack with a new GS2CGetPingbiListBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetPingbiListBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetPingbiListBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetPingbiListBack();
	}
}

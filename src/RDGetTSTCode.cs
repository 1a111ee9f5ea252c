/// <summary>
/// Pairs RemoteNotification.GetTSTCode with a new GS2CGetTSTCode built on every CreateMsgData call.
/// </summary>
public class RDGetTSTCode : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetTSTCode; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetTSTCode();
	}
}

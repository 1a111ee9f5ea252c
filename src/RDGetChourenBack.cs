/// <summary>
/// Pairs RemoteNotification.GetChourenBack with a new GS2CGetChourenBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetChourenBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetChourenBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetChourenBack();
	}
}

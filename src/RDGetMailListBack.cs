/// <summary>
/// Pairs RemoteNotification.GetMailListBack with a new GS2CGetMailListBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetMailListBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetMailListBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetMailListBack();
	}
}

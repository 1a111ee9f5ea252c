/// <summary>
/// Pairs RemoteNotification.GetMailInfoBack with a new GS2CGetMailInfoBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetMailInfoBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetMailInfoBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetMailInfoBack();
	}
}

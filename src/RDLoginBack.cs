/// <summary>
/// Pairs RemoteNotification.LoginBack with a new GS2CLoginBack built on every CreateMsgData call.
/// </summary>
public class RDLoginBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.LoginBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CLoginBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.SelectRoleBack with a new GS2CSelectRoleBack built on every
/// CreateMsgData call.
/// </summary>
public class RDSelectRoleBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SelectRoleBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSelectRoleBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.BindRoleBack with a new GS2CBindRoleBack built on every CreateMsgData
/// call.
/// </summary>
public class RDBindRoleBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BindRoleBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBindRoleBack();
	}
}

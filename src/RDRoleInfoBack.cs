/// <summary>
/// Pairs RemoteNotification.RoleInfoBack with a new GS2CRoleInfoBack built on every CreateMsgData
/// call.
/// </summary>
public class RDRoleInfoBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.RoleInfoBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CRoleInfoBack();
	}
}

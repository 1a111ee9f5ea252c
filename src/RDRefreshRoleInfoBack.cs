/// <summary>
/// Pairs RemoteNotification.RefreshRoleInfoBack with a new GS2CRefreshRoleInfoBack built on every
/// CreateMsgData call.
/// </summary>
public class RDRefreshRoleInfoBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.RefreshRoleInfoBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CRefreshRoleInfoBack();
	}
}

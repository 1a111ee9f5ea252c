/// <summary>
/// Pairs RemoteNotification.CreateRoleBack with a new GS2CCreateRoleBack built on every
/// CreateMsgData call.
/// </summary>
public class RDCreateRoleBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.CreateRoleBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CCreateRoleBack();
	}
}

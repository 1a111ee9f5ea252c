/// <summary>
/// Pairs RemoteNotification.GetOtherRoleBack with a new GS2CGetOtherRoleBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetOtherRoleBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetOtherRoleBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetOtherRoleBack();
	}
}

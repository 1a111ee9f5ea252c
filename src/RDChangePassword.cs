/// <summary>
/// Pairs RemoteNotification.ChangePassword with a new GS2CChangePassword built on every
/// CreateMsgData call.
/// </summary>
public class RDChangePassword : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChangePassword; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChangePassword();
	}
}

/// <summary>
/// Pairs RemoteNotification.NewUserPush with a new GS2CNewUserPush built on every CreateMsgData
/// call.
/// </summary>
public class RDNewUserPush : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.NewUserPush; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CNewUserPush();
	}
}

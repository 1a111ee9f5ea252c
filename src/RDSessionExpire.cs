/// <summary>
/// Pairs RemoteNotification.SessionExpire with a new GS2CSessionExpire built on every CreateMsgData
/// call.
/// </summary>
public class RDSessionExpire : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SessionExpire; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSessionExpire();
	}
}

/// <summary>
/// Pairs RemoteNotification.SendCaptain with a new GS2CSendCaptain built on every CreateMsgData
/// call.
/// </summary>
public class RDSendCaptain : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SendCaptain; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSendCaptain();
	}
}

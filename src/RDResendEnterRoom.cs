/// <summary>
/// Pairs RemoteNotification.ResendEnterRoom with a new GS2CResendEnterRoom built on every
/// CreateMsgData call.
/// </summary>
public class RDResendEnterRoom : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ResendEnterRoom; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CResendEnterRoom();
	}
}

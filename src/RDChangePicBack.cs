/// <summary>
/// Pairs RemoteNotification.ChangePicBack with a new GS2CChangePicBack built on every CreateMsgData
/// call.
/// </summary>
public class RDChangePicBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChangePicBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChangePicBack();
	}
}

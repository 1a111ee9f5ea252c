/// <summary>
/// Pairs RemoteNotification.BeginPlayBack with a new GS2CBeginPlayBack built on every CreateMsgData
/// call.
/// </summary>
public class RDBeginPlayBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BeginPlayBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBeginPlayBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.GuanzhuBack with a new GS2CGuanzhuBack built on every CreateMsgData
/// call.
/// </summary>
public class RDGuanzhuBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GuanzhuBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGuanzhuBack();
	}
}

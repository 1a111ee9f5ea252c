/// <summary>
/// Pairs RemoteNotification.GetGameRecord with a new GS2CGetGameRecord built on every CreateMsgData
/// call.
/// </summary>
public class RDGetGameRecord : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetGameRecord; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetGameRecord();
	}
}

/// <summary>
/// Pairs RemoteNotification.GetShareBack with a new GS2CGetShareBack built on every CreateMsgData
/// call.
/// </summary>
public class RDGetShareBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetShareBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetShareBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.GetSignBack with a new GS2CGetSignBack built on every CreateMsgData
/// call.
/// </summary>
public class RDGetSignBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetSignBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetSignBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.GetFansBack with a new GS2CGetFansBack built on every CreateMsgData
/// call.
/// </summary>
public class RDGetFansBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetFansBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetFansBack();
	}
}

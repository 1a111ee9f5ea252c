/// <summary>
/// Pairs RemoteNotification.PushRoomInfo with a new GS2CPushRoomInfo built on every CreateMsgData
/// call.
/// </summary>
public class RDPushRoomInfo : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.PushRoomInfo; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CPushRoomInfo();
	}
}

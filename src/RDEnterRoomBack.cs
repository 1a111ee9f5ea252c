/// <summary>
/// Pairs RemoteNotification.EnterRoomBack with a new GS2CEnterRoomBack built on every CreateMsgData
/// call.
/// </summary>
public class RDEnterRoomBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.EnterRoomBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CEnterRoomBack();
	}
}

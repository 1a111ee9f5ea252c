/// <summary>
/// Pairs RemoteNotification.GetFriendBack with a new GS2CGetFriendBack built on every CreateMsgData
/// call.
/// </summary>
public class RDGetFriendBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetFriendBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetFriendBack();
	}
}

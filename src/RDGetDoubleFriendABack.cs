/// <summary>
/// Pairs RemoteNotification.GetDoubleFriendABack with a new GS2CGetDoubleFriendABack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetDoubleFriendABack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetDoubleFriendABack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetDoubleFriendABack();
	}
}

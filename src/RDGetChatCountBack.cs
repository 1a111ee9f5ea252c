/// <summary>
/// Pairs RemoteNotification.GetChatCountBack with a new GS2CGetChatCountBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetChatCountBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetChatCountBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetChatCountBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.ChatListBack with a new GS2CChatListBack built on every CreateMsgData
/// call.
/// </summary>
public class RDChatListBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChatListBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChatListBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.ChatBack with a new GS2CChatBack built on every CreateMsgData call.
/// </summary>
public class RDChatBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChatBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChatBack();
	}
}

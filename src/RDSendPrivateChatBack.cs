/// <summary>
/// Pairs RemoteNotification.SendPrivateChatBack with a new GS2CSendPrivateChatBack built on every
/// CreateMsgData call.
/// </summary>
public class RDSendPrivateChatBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SendPrivateChatBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSendPrivateChatBack();
	}
}

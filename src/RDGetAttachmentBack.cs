/// <summary>
/// Pairs RemoteNotification.GetAttachmentBack with a new GS2CGetAttachmentBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetAttachmentBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetAttachmentBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetAttachmentBack();
	}
}

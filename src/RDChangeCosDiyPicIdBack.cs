/// <summary>
/// Pairs RemoteNotification.ChangeCosDiyPicIdBack with a new GS2CChangeCosDiyPicIdBack built on
/// every CreateMsgData call.
/// </summary>
public class RDChangeCosDiyPicIdBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChangeCosDiyPicIdBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChangeCosDiyPicIdBack();
	}
}

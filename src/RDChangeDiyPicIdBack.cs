/// <summary>
/// Pairs RemoteNotification.ChangeDiyPicIdBack with a new GS2CChangeDiyPicIdBack built on every
/// CreateMsgData call.
/// </summary>
public class RDChangeDiyPicIdBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChangeDiyPicIdBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChangeDiyPicIdBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.DeleteDiyPicIdBack with a new GS2CDeleteDiyPicIdBack built on every
/// CreateMsgData call.
/// </summary>
public class RDDeleteDiyPicIdBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.DeleteDiyPicIdBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CDeleteDiyPicIdBack();
	}
}

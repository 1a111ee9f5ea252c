/// <summary>
/// Pairs RemoteNotification.DeleteMailBack with a new GS2CDeleteMailBack built on every
/// CreateMsgData call.
/// </summary>
public class RDDeleteMailBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.DeleteMailBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CDeleteMailBack();
	}
}

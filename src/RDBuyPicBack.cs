/// <summary>
/// Pairs RemoteNotification.BuyPicBack with a new GS2CBuyPicBack built on every CreateMsgData call.
/// </summary>
public class RDBuyPicBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BuyPicBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBuyPicBack();
	}
}

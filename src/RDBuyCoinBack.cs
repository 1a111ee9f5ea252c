/// <summary>
/// Pairs RemoteNotification.BuyCoinBack with a new GS2CBuyCoinBack built on every CreateMsgData
/// call.
/// </summary>
public class RDBuyCoinBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BuyCoinBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBuyCoinBack();
	}
}

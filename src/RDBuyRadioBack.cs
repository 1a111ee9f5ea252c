/// <summary>
/// Pairs RemoteNotification.BuyRadioBack with a new GS2CBuyRadioBack built on every CreateMsgData
/// call.
/// </summary>
public class RDBuyRadioBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BuyRadioBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBuyRadioBack();
	}
}

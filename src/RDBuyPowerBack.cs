/// <summary>
/// Pairs RemoteNotification.BuyPowerBack with a new GS2CBuyPowerBack built on every CreateMsgData
/// call.
/// </summary>
public class RDBuyPowerBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BuyPowerBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBuyPowerBack();
	}
}

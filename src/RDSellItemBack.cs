/// <summary>
/// Pairs RemoteNotification.SellItemBack with a new GS2CSellItemBack built on every CreateMsgData
/// call.
/// </summary>
public class RDSellItemBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SellItemBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSellItemBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.BuyTeamShopBack with a new GS2CBuyTeamShopBack built on every
/// CreateMsgData call.
/// </summary>
public class RDBuyTeamShopBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BuyTeamShopBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBuyTeamShopBack();
	}
}

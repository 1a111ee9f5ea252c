/// <summary>
/// Pairs RemoteNotification.GetTeamShopBack with a new GS2CGetTeamShopBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetTeamShopBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetTeamShopBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetTeamShopBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.GetShareCoinBack with a new GS2CGetShareCoinBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetShareCoinBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetShareCoinBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetShareCoinBack();
	}
}

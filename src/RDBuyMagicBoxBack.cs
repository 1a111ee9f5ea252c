/// <summary>
/// Pairs RemoteNotification.BuyMagicBoxBack with a new GS2CBuyMagicBoxBack built on every
/// CreateMsgData call.
/// </summary>
public class RDBuyMagicBoxBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BuyMagicBoxBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBuyMagicBoxBack();
	}
}

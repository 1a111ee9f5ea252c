/// <summary>
/// Pairs RemoteNotification.IAPVerifyOrderBack with a new GS2CIAPVerifyOrderBack built on every
/// CreateMsgData call.
/// </summary>
public class RDIAPVerifyOrderBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.IAPVerifyOrderBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CIAPVerifyOrderBack();
	}
}

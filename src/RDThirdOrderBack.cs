/// <summary>
/// Ties the ThirdOrderBack notification name to a new GS2CThirdOrderBack made on every
/// CreateMsgData call.
/// </summary>
public class RDThirdOrderBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ThirdOrderBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CThirdOrderBack();
	}
}

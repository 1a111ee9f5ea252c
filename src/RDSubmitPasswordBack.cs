/// <summary>
/// Ties the SubmitPasswordBack notification name to a new GS2CSubmitPasswordBack made on every
/// CreateMsgData call.
/// </summary>
public class RDSubmitPasswordBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SubmitPasswordBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSubmitPasswordBack();
	}
}

/// <summary>
/// Ties the SubmitValidationBack notification name to a new GS2CSubmitValidationBack made on every
/// CreateMsgData call.
/// </summary>
public class RDSubmitValidationBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SubmitValidationBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSubmitValidationBack();
	}
}

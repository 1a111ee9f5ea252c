/// <summary>
/// Pairs RemoteNotification.BindValidationBack with a new GS2CBindValidationBack built on every
/// CreateMsgData call.
/// </summary>
public class RDBindValidationBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BindValidationBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBindValidationBack();
	}
}

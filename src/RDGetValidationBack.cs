/// <summary>
/// Pairs RemoteNotification.GetValidationBack with a new GS2CGetValidationBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetValidationBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetValidationBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetValidationBack();
	}
}

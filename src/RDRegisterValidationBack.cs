/// <summary>
/// Pairs RemoteNotification.RegisterValidationBack with a new GS2CRegisterValidationBack built on
/// every CreateMsgData call.
/// </summary>
public class RDRegisterValidationBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.RegisterValidationBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CRegisterValidationBack();
	}
}

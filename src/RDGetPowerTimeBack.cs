/// <summary>
/// Pairs RemoteNotification.GetPowerTimeBack with a new GS2CGetPowerTimeBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetPowerTimeBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetPowerTimeBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetPowerTimeBack();
	}
}

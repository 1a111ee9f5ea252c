/// <summary>
/// Pairs RemoteNotification.SendSystemRadioInfo with a new GS2CSendSystemRadioInfo built on every
/// CreateMsgData call.
/// </summary>
public class RDSendSystemRadioInfo : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SendSystemRadioInfo; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSendSystemRadioInfo();
	}
}

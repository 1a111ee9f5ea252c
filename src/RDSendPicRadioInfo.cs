/// <summary>
/// Pairs RemoteNotification.SendPicRadioInfo with a new GS2CSendPicRadioInfo built on every
/// CreateMsgData call.
/// </summary>
public class RDSendPicRadioInfo : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SendPicRadioInfo; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSendPicRadioInfo();
	}
}

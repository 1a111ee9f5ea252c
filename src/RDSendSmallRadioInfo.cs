/// <summary>
/// Pairs RemoteNotification.SendSmallRadioInfo with a new GS2CSendSmallRadioInfo built on every
/// CreateMsgData call.
/// </summary>
public class RDSendSmallRadioInfo : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SendSmallRadioInfo; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSendSmallRadioInfo();
	}
}

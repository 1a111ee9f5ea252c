/// <summary>
/// Pairs RemoteNotification.ChangeSexBack with a new GS2CChangeSexBack built on every CreateMsgData
/// call.
/// </summary>
public class RDChangeSexBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChangeSexBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChangeSexBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.RebornBack with a new GS2CRebornBack built on every CreateMsgData call.
/// </summary>
public class RDRebornBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.RebornBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CRebornBack();
	}
}

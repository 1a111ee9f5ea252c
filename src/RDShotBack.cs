/// <summary>
/// Ties the ShotBack notification name to a new GS2CShotBack made on every CreateMsgData call.
/// </summary>
public class RDShotBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ShotBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CShotBack();
	}
}

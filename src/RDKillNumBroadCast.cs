/// <summary>
/// Pairs RemoteNotification.KillNumBroadCast with a new GS2CKillNumBroadCast built on every
/// CreateMsgData call.
/// </summary>
public class RDKillNumBroadCast : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.KillNumBroadCast; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CKillNumBroadCast();
	}
}

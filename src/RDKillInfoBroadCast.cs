/// <summary>
/// Pairs RemoteNotification.KillInfoBroadCast with a new GS2CKillInfoBroadCast built on every
/// CreateMsgData call.
/// </summary>
public class RDKillInfoBroadCast : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.KillInfoBroadCast; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CKillInfoBroadCast();
	}
}

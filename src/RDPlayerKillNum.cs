/// <summary>
/// Pairs RemoteNotification.PlayerKillNum with a new GS2CPlayerKillNum built on every CreateMsgData
/// call.
/// </summary>
public class RDPlayerKillNum : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.PlayerKillNum; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CPlayerKillNum();
	}
}

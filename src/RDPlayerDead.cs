/// <summary>
/// Pairs RemoteNotification.PlayerDead with a new GS2CPlayerDead built on every CreateMsgData call.
/// </summary>
public class RDPlayerDead : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.PlayerDead; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CPlayerDead();
	}
}

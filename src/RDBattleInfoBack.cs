/// <summary>
/// Pairs RemoteNotification.BattleInfoBack with a new GS2CBattleInfoBack built on every
/// CreateMsgData call.
/// </summary>
public class RDBattleInfoBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BattleInfoBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBattleInfoBack();
	}
}

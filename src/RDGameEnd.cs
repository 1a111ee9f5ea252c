/// <summary>
/// Pairs RemoteNotification.GameEnd with a new GS2CGameEnd built on every CreateMsgData call.
/// </summary>
public class RDGameEnd : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GameEnd; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGameEnd();
	}
}

/// <summary>
/// Pairs RemoteNotification.RandomTeam with a new GS2CRandomTeam built on every CreateMsgData call.
/// </summary>
public class RDRandomTeam : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.RandomTeam; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CRandomTeam();
	}
}

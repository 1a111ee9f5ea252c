/// <summary>
/// Pairs RemoteNotification.BeInvite with a new GS2CBeInvite built on every CreateMsgData call.
/// </summary>
public class RDBeInvite : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BeInvite; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBeInvite();
	}
}

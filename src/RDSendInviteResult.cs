/// <summary>
/// Pairs RemoteNotification.SendInviteResult with a new GS2CSendInviteResult built on every
/// CreateMsgData call.
/// </summary>
public class RDSendInviteResult : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SendInviteResult; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSendInviteResult();
	}
}

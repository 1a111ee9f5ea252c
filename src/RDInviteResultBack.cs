/// <summary>
/// Pairs RemoteNotification.InviteResultBack with a new GS2CInviteResultBack built on every
/// CreateMsgData call.
/// </summary>
public class RDInviteResultBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.InviteResultBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CInviteResultBack();
	}
}

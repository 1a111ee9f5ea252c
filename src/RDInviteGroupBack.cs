/// <summary>
/// Pairs RemoteNotification.InviteGroupBack with a new GS2CInviteGroupBack built on every
/// CreateMsgData call.
/// </summary>
public class RDInviteGroupBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.InviteGroupBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CInviteGroupBack();
	}
}

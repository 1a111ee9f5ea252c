/// <summary>
/// Pairs RemoteNotification.InviteTeamBack with a new GS2CInviteTeamBack built on every
/// CreateMsgData call.
/// </summary>
public class RDInviteTeamBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.InviteTeamBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CInviteTeamBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.CancelApplyTeamBack with a new GS2CCancelApplyTeamBack built on every
/// CreateMsgData call.
/// </summary>
public class RDCancelApplyTeamBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.CancelApplyTeamBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CCancelApplyTeamBack();
	}
}

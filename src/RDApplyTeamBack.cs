/// <summary>
/// Pairs RemoteNotification.ApplyTeamBack with a new GS2CApplyTeamBack built on every CreateMsgData
/// call.
/// </summary>
public class RDApplyTeamBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ApplyTeamBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CApplyTeamBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.CreateTeamBack with a new GS2CCreateTeamBack built on every
/// CreateMsgData call.
/// </summary>
public class RDCreateTeamBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.CreateTeamBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CCreateTeamBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.RemoveTeamBack with a new GS2CRemoveTeamBack built on every
/// CreateMsgData call.
/// </summary>
public class RDRemoveTeamBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.RemoveTeamBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CRemoveTeamBack();
	}
}

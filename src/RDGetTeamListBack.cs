/// <summary>
/// Pairs RemoteNotification.GetTeamListBack with a new GS2CGetTeamListBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetTeamListBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetTeamListBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetTeamListBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.GetTeamInfoBack with a new GS2CGetTeamInfoBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetTeamInfoBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetTeamInfoBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetTeamInfoBack();
	}
}

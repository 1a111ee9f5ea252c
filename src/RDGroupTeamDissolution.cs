/// <summary>
/// Pairs RemoteNotification.GroupTeamDissolution with a new GS2CGroupTeamDissolution built on every
/// CreateMsgData call.
/// </summary>
public class RDGroupTeamDissolution : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GroupTeamDissolution; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGroupTeamDissolution();
	}
}

/// <summary>
/// Pairs RemoteNotification.ExitTeamBack with a new GS2CExitTeamBack built on every CreateMsgData
/// call.
/// </summary>
public class RDExitTeamBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ExitTeamBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CExitTeamBack();
	}
}

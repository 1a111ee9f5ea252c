/// <summary>
/// Pairs RemoteNotification.GetTeamInterfaceBack with a new GS2CGetTeamInterfaceBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetTeamInterfaceBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetTeamInterfaceBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetTeamInterfaceBack();
	}
}

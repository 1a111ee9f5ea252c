/// <summary>
/// Pairs RemoteNotification.GetServerIdBack with a new GS2CGetServerIdBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetServerIdBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetServerIdBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetServerIdBack();
	}
}

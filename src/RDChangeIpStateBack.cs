/// <summary>
/// Pairs RemoteNotification.ChangeIpStateBack with a new GS2CChangeIpStateBack built on every
/// CreateMsgData call.
/// </summary>
public class RDChangeIpStateBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChangeIpStateBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChangeIpStateBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.AcceptGroupBack with a new GS2CAcceptGroupBack built on every
/// CreateMsgData call.
/// </summary>
public class RDAcceptGroupBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.AcceptGroupBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CAcceptGroupBack();
	}
}

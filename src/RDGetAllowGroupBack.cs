/// <summary>
/// Pairs RemoteNotification.GetAllowGroupBack with a new GS2CGetAllowGroupBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetAllowGroupBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetAllowGroupBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetAllowGroupBack();
	}
}

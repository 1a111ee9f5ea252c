/// <summary>
/// Pairs RemoteNotification.ExitGroupBack with a new GS2CExitGroupBack built on every CreateMsgData
/// call.
/// </summary>
public class RDExitGroupBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ExitGroupBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CExitGroupBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.QuitGameBack with a new GS2CQuitGameBack built on every CreateMsgData
/// call.
/// </summary>
public class RDQuitGameBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.QuitGameBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CQuitGameBack();
	}
}

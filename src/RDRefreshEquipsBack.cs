/// <summary>
/// Pairs RemoteNotification.RefreshEquipsBack with a new GS2CRefreshEquipsBack built on every
/// CreateMsgData call.
/// </summary>
public class RDRefreshEquipsBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.RefreshEquipsBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CRefreshEquipsBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.RefreshCharacterBack with a new GS2CRefreshCharacterBack built on every
/// CreateMsgData call.
/// </summary>
public class RDRefreshCharacterBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.RefreshCharacterBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CRefreshCharacterBack();
	}
}

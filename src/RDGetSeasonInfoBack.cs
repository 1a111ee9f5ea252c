/// <summary>
/// Pairs RemoteNotification.GetSeasonInfoBack with a new GS2CGetSeasonInfoBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetSeasonInfoBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetSeasonInfoBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetSeasonInfoBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.GetSeasonRankBack with a new GS2CGetSeasonRankBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetSeasonRankBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetSeasonRankBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetSeasonRankBack();
	}
}

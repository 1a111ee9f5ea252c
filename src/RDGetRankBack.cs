/// <summary>
/// Pairs RemoteNotification.GetRankBack with a new GS2CGetRankBack built on every CreateMsgData
/// call.
/// </summary>
public class RDGetRankBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetRankBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetRankBack();
	}
}

/// <summary>
/// Ties the TeamInfoList notification name to a new GS2CTeamInfoList made on every CreateMsgData
/// call.
/// </summary>
public class RDTeamInfoList : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.TeamInfoList; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CTeamInfoList();
	}
}

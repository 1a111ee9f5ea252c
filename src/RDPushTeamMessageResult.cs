/// <summary>
/// Pairs RemoteNotification.PushTeamMessageResult with a new GS2CPushTeamMessageResult built on
/// every CreateMsgData call.
/// </summary>
public class RDPushTeamMessageResult : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.PushTeamMessageResult; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CPushTeamMessageResult();
	}
}

/// <summary>
/// Pairs RemoteNotification.CompleteGroup with a new GS2CCompleteGroup built on every CreateMsgData
/// call.
/// </summary>
public class RDCompleteGroup : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.CompleteGroup; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CCompleteGroup();
	}
}

/// <summary>
/// Ties the SplitBack notification name to a new GS2CSplitBack made on every CreateMsgData call.
/// </summary>
public class RDSplitBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SplitBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSplitBack();
	}
}

/// <summary>
/// Ties the VHModeReward notification name to a new GS2CVHModeReward made on every CreateMsgData
/// call.
/// </summary>
public class RDVHModeReward : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.VHModeReward; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CVHModeReward();
	}
}

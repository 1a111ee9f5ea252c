/// <summary>
/// Pairs RemoteNotification.GetSignRewardBack with a new GS2CGetSignRewardBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetSignRewardBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetSignRewardBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetSignRewardBack();
	}
}

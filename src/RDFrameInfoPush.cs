/// <summary>
/// Pairs RemoteNotification.FrameInfoPush with a new GS2CFrameInfoPush built on every CreateMsgData
/// call.
/// </summary>
public class RDFrameInfoPush : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.FrameInfoPush; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CFrameInfoPush();
	}
}

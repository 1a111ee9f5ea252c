/// <summary>
/// Pairs RemoteNotification.ChangeNoticeBack with a new GS2CChangeNoticeBack built on every
/// CreateMsgData call.
/// </summary>
public class RDChangeNoticeBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChangeNoticeBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChangeNoticeBack();
	}
}

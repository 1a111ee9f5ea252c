/// <summary>
/// Pairs RemoteNotification.GetMessageBack with a new GS2CGetMessageBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetMessageBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetMessageBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetMessageBack();
	}
}

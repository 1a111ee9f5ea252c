/// <summary>
/// Pairs RemoteNotification.DeletMessageBack with a new GS2CDeletMessageBack built on every
/// CreateMsgData call.
/// </summary>
public class RDDeletMessageBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.DeletMessageBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CDeletMessageBack();
	}
}

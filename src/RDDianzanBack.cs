/// <summary>
/// Pairs RemoteNotification.DianzanBack with a new GS2CDianzanBack built on every CreateMsgData
/// call.
/// </summary>
public class RDDianzanBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.DianzanBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CDianzanBack();
	}
}

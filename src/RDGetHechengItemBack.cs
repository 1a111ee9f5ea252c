/// <summary>
/// Pairs RemoteNotification.GetHechengItemBack with a new GS2CGetHechengItemBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetHechengItemBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetHechengItemBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetHechengItemBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.ChangeNickNameBack with a new GS2CChangeNickNameBack built on every
/// CreateMsgData call.
/// </summary>
public class RDChangeNickNameBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChangeNickNameBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChangeNickNameBack();
	}
}

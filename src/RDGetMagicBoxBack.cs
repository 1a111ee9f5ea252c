/// <summary>
/// Pairs RemoteNotification.GetMagicBoxBack with a new GS2CGetMagicBoxBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetMagicBoxBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetMagicBoxBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetMagicBoxBack();
	}
}

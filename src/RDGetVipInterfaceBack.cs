/// <summary>
/// Pairs RemoteNotification.GetVipInterfaceBack with a new GS2CGetVipInterfaceBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetVipInterfaceBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetVipInterfaceBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetVipInterfaceBack();
	}
}

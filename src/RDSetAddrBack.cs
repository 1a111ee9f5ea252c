/// <summary>
/// Ties the SetAddrBack notification name to a new GS2CSetAddrBack made on every CreateMsgData
/// call.
/// </summary>
public class RDSetAddrBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.SetAddrBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CSetAddrBack();
	}
}

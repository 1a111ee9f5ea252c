/// <summary>
/// Ties the VHModeLifeInfo notification name to a new GS2CVHModeLifeInfo made on every
/// CreateMsgData call.
/// </summary>
public class RDVHModeLifeInfo : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.VHModeLifeInfo; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CVHModeLifeInfo();
	}
}

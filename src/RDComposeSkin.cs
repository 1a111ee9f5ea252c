/// <summary>
/// Pairs RemoteNotification.ComposeSkin with a new GS2CComposeSkin built on every CreateMsgData
/// call.
/// </summary>
public class RDComposeSkin : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ComposeSkin; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CComposeSkin();
	}
}

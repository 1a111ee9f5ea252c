/// <summary>
/// Pairs RemoteNotification.GetItemPackageBack with a new GS2CGetItemPackageBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetItemPackageBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetItemPackageBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetItemPackageBack();
	}
}

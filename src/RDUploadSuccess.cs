/// <summary>
/// Ties the UploadSuccess notification name to a new GS2CUploadSuccess made on every CreateMsgData
/// call.
/// </summary>
public class RDUploadSuccess : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.UploadSuccess; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CUploadSuccess();
	}
}

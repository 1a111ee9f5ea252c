/// <summary>
/// Pairs RemoteNotification.GetReplacePhotoWallBack with a new GS2CGetReplacePhotoWallBack built on
/// every CreateMsgData call.
/// </summary>
public class RDGetReplacePhotoWallBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetReplacePhotoWallBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetReplacePhotoWallBack();
	}
}

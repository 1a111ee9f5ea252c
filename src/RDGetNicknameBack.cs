/// <summary>
/// Pairs RemoteNotification.GetNicknameBack with a new GS2CGetNicknameBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetNicknameBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetNicknameBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetNicknameBack();
	}
}

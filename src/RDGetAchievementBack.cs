/// <summary>
/// Pairs RemoteNotification.GetAchievementBack with a new GS2CGetAchievementBack built on every
/// CreateMsgData call.
/// </summary>
public class RDGetAchievementBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetAchievementBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetAchievementBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.GetAchievementRewardBack with a new GS2CGetAchievementRewardBack built
/// on every CreateMsgData call.
/// </summary>
public class RDGetAchievementRewardBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetAchievementRewardBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetAchievementRewardBack();
	}
}

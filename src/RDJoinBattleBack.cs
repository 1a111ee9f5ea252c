/// <summary>
/// Pairs RemoteNotification.JoinBattleBack with a new GS2CJoinBattleBack built on every
/// CreateMsgData call.
/// </summary>
public class RDJoinBattleBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.JoinBattleBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CJoinBattleBack();
	}
}

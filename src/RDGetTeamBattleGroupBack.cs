/// <summary>
/// Pairs RemoteNotification.GetTeamBattleGroupBack with a new GS2CGetTeamBattleGroupBack built on
/// every CreateMsgData call.
/// </summary>
public class RDGetTeamBattleGroupBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.GetTeamBattleGroupBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CGetTeamBattleGroupBack();
	}
}

/// <summary>
/// Pairs RemoteNotification.CastSkillBack with a new GS2CCastSkillBack built on every CreateMsgData
/// call.
/// </summary>
public class RDCastSkillBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.CastSkillBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CCastSkillBack();
	}
}

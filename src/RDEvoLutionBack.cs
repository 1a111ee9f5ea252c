/// <summary>
/// Pairs RemoteNotification.EvoLutionBack with a new GS2CEvoLutionBack built on every CreateMsgData
/// call.
/// </summary>
public class RDEvoLutionBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.EvoLutionBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CEvoLutionBack();
	}
}

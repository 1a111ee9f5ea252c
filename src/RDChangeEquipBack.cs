/// <summary>
/// Pairs RemoteNotification.ChangeEquipBack with a new GS2CChangeEquipBack built on every
/// CreateMsgData call.
/// </summary>
public class RDChangeEquipBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ChangeEquipBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CChangeEquipBack();
	}
}

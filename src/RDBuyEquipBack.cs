/// <summary>
/// Pairs RemoteNotification.BuyEquipBack with a new GS2CBuyEquipBack built on every CreateMsgData
/// call.
/// </summary>
public class RDBuyEquipBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.BuyEquipBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CBuyEquipBack();
	}
}

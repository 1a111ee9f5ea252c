/// <summary>
/// Pairs RemoteNotification.ProdutionListBack with a new GS2CProdutionListBack built on every
/// CreateMsgData call.
/// </summary>
public class RDProdutionListBack : IRemoteMessage {
	public string NotificationType {
		get { return RemoteNotification.ProdutionListBack; }
	}
	public IRemoteStruct CreateMsgData(){
		return new GS2CProdutionListBack();
	}
}

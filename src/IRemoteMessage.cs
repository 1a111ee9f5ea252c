/// <summary>
/// The decoder registered for one message code in RemoteDecoders.
/// </summary>
public interface IRemoteMessage
{
	string NotificationType { get; }

	IRemoteStruct CreateMsgData();
}

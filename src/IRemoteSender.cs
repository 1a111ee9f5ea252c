/// <summary>
/// A request to the server; msgId is the code of the decoder that reads its reply.
/// </summary>
public interface IRemoteSender : IRemoteStruct
{
	int msgId { get; }
}

/// <summary>
/// Pairs a message id and error code with its IRemoteStruct payload; State stays 0 unless it is
/// assigned after construction.
/// </summary>
public class RemoteMessageVO
{
	public int MsgId;

	public int ErrorCode;

	public int State;

	public IRemoteStruct MsgData;

	public RemoteMessageVO(int msgId, int errorCode, IRemoteStruct msgData)
	{
		MsgId = msgId;
		ErrorCode = errorCode;
		MsgData = msgData;
	}
}

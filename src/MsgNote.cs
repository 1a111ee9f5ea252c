/// <summary>
/// Holds the string names for message list and delete notifications.
/// </summary>
public class MsgNote
{
	public const string MV_GET_MESSAGE_LIST_SUCC = "mv_get_message_list_succ";

	public const string MV_DELETE_MESSAGE_SUCC = "mv_delete_message_succ";
}

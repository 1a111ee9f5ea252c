/// <summary>
/// Holds the string names for mail list, detail, attachment and delete notifications.
/// </summary>
public class MailNote
{
	public const string MV_GET_MAIL_LIST_SUCC = "mv_get_mail_list_succ";

	public const string MV_GET_MAIL_INFO_SUCC = "mv_get_mail_info_succ";

	public const string MV_GET_ATTACHMENT_SUCC = "mv_get_attachment_succ";

	public const string MV_DELETE_MAIL_SUCC = "mv_delete_mail_succ";

	public const string MV_DELETE_MAIL_FAIL = "mv_delete_mail_fail";
}

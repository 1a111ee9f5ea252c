/// <summary>
/// Mail kinds; E_MY_MAIL is the only member, with value 0.
/// </summary>
public enum EMailType
{
	E_MY_MAIL
}

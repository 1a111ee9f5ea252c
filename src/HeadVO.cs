/// <summary>
/// Plain data holder with no parser; callers set every field.
/// </summary>
public class HeadVO
{
	public int id;
	
	public int pidId;
	
	public bool isSelect;
	
	public string diypicId = string.Empty;
}

/// <summary>
/// Wraps one file id; Parse leaves isSelect false.
/// </summary>
public class DiyChangeHeadVO
{
	public bool isSelect;
	
	public string fileId = string.Empty;
	
	public static DiyChangeHeadVO Parse(string fileId)
	{
		return new DiyChangeHeadVO{fileId = fileId};
	}
}

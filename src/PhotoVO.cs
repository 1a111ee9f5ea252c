/// <summary>
/// Wraps one photo-wall entry: its file id and state, with isSelect left false.
/// </summary>
public class PhotoVO
{
	public string diyPhotoId = string.Empty;
	
	public int state;
	public bool isSelect;
	
	public static PhotoVO Parse(StPhotoWall st)
	{
		return new PhotoVO{diyPhotoId = st.fileId, state = st.state};
	}
}

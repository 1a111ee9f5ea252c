/// <summary>
/// Picture sizes used as AsyncImageDownload cache keys.
/// </summary>
public class RES_CACHE_ENUM
{
	public const int RANK = 100;
}

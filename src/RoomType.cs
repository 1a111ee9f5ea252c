/// <summary>
/// Room type ids compared with the roomType ints of roles.
/// </summary>
public class RoomType
{
	public const int NEW_6 = 5;
}

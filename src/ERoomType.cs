/// <summary>
/// Battle room types as sent to BeginPlay: 1 expert (gs), 2 team (tz); 0 is the free room.
/// </summary>
public enum ERoomType
{
	gs = 1,
	tz,
	lx,
	kx
}

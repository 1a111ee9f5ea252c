/// <summary>
/// Remote version record of the version check (Common.remoteVersion).
/// </summary>
public class GameVerStruct
{
}

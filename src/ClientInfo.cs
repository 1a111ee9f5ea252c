/// <summary>
/// Versions of this client, shown in the settings window.
/// </summary>
public class ClientInfo
{
	private static ClientInfo instance;

	public static ClientInfo Instance {
		get {
			if (instance == null) {
				instance = new ClientInfo();
			}
			return instance;
		}
	}

	public string version = "1.0.0";
	public int resVersion = 1;
}

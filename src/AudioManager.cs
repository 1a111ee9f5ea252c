using UnityEngine;

/// <summary>
/// Music switches, kept in PlayerPrefs; both are on until the player turns them off.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public bool isPlayMainBGM {
		get { return PlayerPrefs.GetInt("closeMainBGM") == 0; }
		set { PlayerPrefs.SetInt("closeMainBGM", value ? 0 : 1); }
	}

	public bool isPlayBattleBGM {
		get { return PlayerPrefs.GetInt("closeBattleBGM") == 0; }
		set { PlayerPrefs.SetInt("closeBattleBGM", value ? 0 : 1); }
	}
}

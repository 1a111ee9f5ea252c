using UnityEngine;

/// <summary>
/// Get-way button of RoleGetWayPop; getType is the way a click leads to (1 = achievements).
/// </summary>
public class BtnGetWay : MonoBehaviour
{
	public int getType;
}

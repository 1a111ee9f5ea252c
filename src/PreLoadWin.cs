/*
 * Holds only one UILabel reference, m_txt_info, set from the scene.
 */
using UnityEngine;

public class PreLoadWin : MonoBehaviour
{
    public UILabel m_txt_info;
}

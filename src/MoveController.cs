/*
 * Holds two inspector-assigned GameObject references, m_s_bg and m_s_touch, and has no behaviour.
 */
using UnityEngine;

public class MoveController : MonoBehaviour
{
	public GameObject m_s_bg;
	public GameObject m_s_touch;
}

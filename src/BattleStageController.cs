/*
 * Holds scene references to the battle stage's layers, boundary objects and test objects for other
 * code to use; it has no logic.
 */
using UnityEngine;

public class BattleStageController : MonoBehaviour
{
    public GameObject m_food_layer;
    public GameObject m_thorn_layer;
    public GameObject m_spore_layer;
    public GameObject m_follow_layer;
    public GameObject m_scale_layer;

    public GameObject m_touch_target_test;

    public GameObject m_test;

    public GameObject m_bottom_go;
    public GameObject m_top_go;
    public GameObject m_left_go;
    public GameObject m_right_go;

    public GameObject m_quad_go;
}

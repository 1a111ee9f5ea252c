/*
 * Copies a skill's owner, id and type from the server. For a single-use skill (type 0) it also
 * stamps timeTick with Unity's real time since startup; time stays 0.
 */
using UnityEngine;

public class SkillInfoVO
{
    public int ballId = 0;		// 技能所有者ID
    public int skillId = 0;			// 技能id
    public int time = 0;			// 技能持续时间
    public int type = 0;			// 0单次 1持续

    public float timeTick = 0;	// 技能刷新时间

    public static SkillInfoVO Parse(StSkillInfo st)
    {
        SkillInfoVO temp = new SkillInfoVO();
        temp.ballId = st.ballId;
        temp.skillId = st.skillId;
        temp.type = st.type;

        if (temp.type == 0)
        {
            temp.timeTick = Time.realtimeSinceStartup;
        }
        return temp;
    }
}

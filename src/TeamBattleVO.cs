/*
 * Builds a team member row from the server. It resolves the avatar through mStaticBallDic unless
 * picId is -1 and copies leaderState into groupstate.
 */
using UnityEngine;

public class TeamBattleVO
{
    public long roleId;			// ID
    public int picId = 0;			// 装备外观
	public string diyPicId = string.Empty;   // cos化
	public string name = string.Empty;			// nickname
    public int lv = 0;			// 等级
    public int type = 0;		// 成员类型
    public int groupstate;		// 成员状态
    /// <summary>
    /// Parse never sets this field, so it stays null until other code assigns a texture.
    /// </summary>
    public UITexture m_t_avatar;

    public static TeamBattleVO Parse(StGroupRoleInfo st, string stcospic)
    {
        TeamBattleVO tempValue = new TeamBattleVO();
        tempValue.roleId = st.roleId;

		if (st.picId == -1)
		{
			tempValue.picId = st.picId;
		}
		else
		{
			tempValue.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
		}
		tempValue.diyPicId = stcospic;
        tempValue.name = st.nickname;
        tempValue.lv = st.lv;
        tempValue.type = st.social;
        tempValue.groupstate = st.leaderState;
        return tempValue;
    }
}

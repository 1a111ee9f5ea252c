/*
 * Builds one end-of-battle result row from a server record. A rank of -1 returns an object that
 * keeps only its field defaults.
 */
using UnityEngine;


public class BattleOverVO
{
	public int rank;
	public long roleId;
	public string nick = string.Empty;
	public string teamName = string.Empty;
	public long score;
	public int killnum = 0;
	public long exp;
	public long coin;
	public int picId = 0;
	public int sex;
	public string diyPicId = string.Empty;   // cos化
	public int bgId = 1;

	public static BattleOverVO Parse(StBattleEndInfo st, int sex, string teamname, string stcospic)
	{
		BattleOverVO tempValue = new BattleOverVO();

		if (st.rank != -1)
		{
			tempValue.rank = st.rank;
			tempValue.roleId = st.roleId;
			if (teamname == string.Empty)
			{
				tempValue.nick = st.nickname;
			}
			else
			{
				// When a team name is given, the nickname gets a green bracketed team prefix
				// closed by [-]. For example, team Red and nick Bob give "[00FF00][Red][-]Bob".
				tempValue.nick = "[00FF00][" + teamname + "][-]" + st.nickname;
			}

			tempValue.teamName = teamname;
			tempValue.score = st.weightMax;
			tempValue.killnum = st.eat;
			tempValue.exp = st.exp;
			tempValue.coin = st.coin;
			tempValue.sex = sex;

			//添加cos机制
			if (st.picId == -1)
			{
				tempValue.picId = st.picId;
			}
			else
			{
				// A picId of -1 passes through unchanged. Any other id is looked up in
				// mStaticBallDic, which throws if the id is absent.
				tempValue.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
			}
			tempValue.diyPicId = stcospic;
		}

		return tempValue;
	}
}

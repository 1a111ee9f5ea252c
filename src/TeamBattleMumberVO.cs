/// <summary>
/// Builds a team member or applicant entry from the server, copying level, social type and state. A
/// picId of -1 is kept, and any other id is resolved through mStaticBallDic. The custom picture
/// string is passed in separately.
/// </summary>
public class TeamBattleMumberVO
{
    public long roleId;     // playerId
	public string nick = string.Empty;	// 昵称
	public int picId = 0;	// 头像
	public int lv;			// 等级
	public int type;		// 成员类型
    public int state;		// 成员类型，10为申请，其他获取列表选择
    public bool isSelect = false;
    public string diyPicId = string.Empty;   // 个性化创建角色头像
    
	public static TeamBattleMumberVO Parse(StAllow st, string stcospic)
	{
		TeamBattleMumberVO tempValue = new TeamBattleMumberVO();
		tempValue.roleId = st.roleId;
		tempValue.nick = st.nickname;

		//添加cos机制
		if (st.picId == -1)
		{
			tempValue.picId = st.picId;
		}
		else
		{
			tempValue.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
		}
		tempValue.diyPicId = stcospic;

		tempValue.lv = st.lv;
		tempValue.type = st.social;
		tempValue.state = st.state;
		return tempValue;
	}
}

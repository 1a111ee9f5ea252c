/*
 * Turns one server chat record into a display entry. It strips line breaks and tabs, gives tunnel
 * 3 the localized system label as speaker, parses the time string and resolves the avatar id.
 */
using System;

public class ChatVO
{
    public string content = string.Empty;       // 内容
    public string speaker = string.Empty;       // 说话者
    public int tunnel;                          // 1 世界 2 公会
    public long time;                           // 时间
	public int picId = 0;                        // 头像
	public string diyPicId = string.Empty;   // cos化
	public long roleId;							// 角色ID，这个是创建cos化头像必需进行保存
	public bool isShow;                         // 是否主界面可见
	public int sex;								// 性别
	public bool isself;							// 是否是自己发送的信息
	
    public static ChatVO Parse(StChat st, string stcospic)
    {
		ChatVO tempValue = new ChatVO();
        tempValue.content = st.content;
		// For example, "hi", a newline and "there" become "hithere", which keeps each entry on one
		// line.
		tempValue.content = tempValue.content.Replace("\n", string.Empty).Replace("\t", string.Empty).Replace("\r", string.Empty);	// 去掉“\n”换行符
		tempValue.speaker = st.speaker;
        tempValue.tunnel = st.tunnel;
		if (st.tunnel == 3)
		{
			tempValue.speaker = Lang.Get("m_sys_tip");
		}
        // long.Parse throws if the time string is not a whole number. onSendSystemRadioInfo
        // compares these values to count new loop messages.
        tempValue.time = long.Parse(st.time);
        tempValue.roleId = st.roleId;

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

		tempValue.isShow = false;
		tempValue.sex = st.sex;
		// Any nonzero isMine counts as sent by the player.
		tempValue.isself = st.isMine == 0 ? false : true;
        return tempValue;
    }
}

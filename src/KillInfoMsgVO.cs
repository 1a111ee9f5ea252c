/*
 * Builds a kill feed entry from a server record. It keeps the hunter and victim ids and takes the
 * text from mStaticKillInfoDic by infoId.
 */
using UnityEngine;

public class KillInfoMsgVO {

	public int infoId;
	public long huntId;
	public long deadId;
	public string content = string.Empty;

	public KillInfoMsgVO()
	{

	}

	public static KillInfoMsgVO Parse(StKillInfo st)
	{
		KillInfoMsgVO tempVo = new KillInfoMsgVO();
		tempVo.infoId = st.infoId;
		tempVo.huntId = st.huntId;
		tempVo.deadId = st.deadId;

		tempVo.content = StaticDataModel.mStaticKillInfoDic[st.infoId];

		return tempVo;
	}
}

/*
 * Holds a player's identity and team data from the server, plus a spore list that starts empty. It
 * also provides a helper that finds the fifth-largest spore radius.
 */
using System;
using System.Collections.Generic;

public class PlayerVO
{
    public long playerId;     // 玩家id
	public string nick = string.Empty;			// nickname
	public string teamId = string.Empty; // teamId
	public int equipId;			// 装备孢子外观
	public int avatarId;		// 贴图信息
    public List<SporeMoveVO> sporeList = new List<SporeMoveVO>(); // 孢子列表

	public string teamName = string.Empty;      //队名
    public string city = string.Empty;          //城市
    public string country_id = string.Empty;    //国家ID
	public static PlayerVO Parse(StPlayer st)
	{
		PlayerVO tempVo = new PlayerVO();
		tempVo.playerId = st.roleId;
		tempVo.nick = st.nickname;
		tempVo.teamId = st.teamId;
		tempVo.equipId = st.equipId;
		tempVo.avatarId = st.picId;

		tempVo.teamName = st.teamName;
		tempVo.city = st.addr;
		tempVo.country_id = st.country;

		tempVo.sporeList.Clear();

		return tempVo;
	}

	public static int sortRDesc(SporeMoveVO a, SporeMoveVO b)
	{
		if (a.r < b.r)
			return 1;
		else if (a.r > b.r)
			return -1;
		else
			return 0;
	}
	/// <summary>
	/// Sorts the caller's list in place by radius, largest first. It returns the radius at index 4,
	/// the smallest radius when there are fewer than five, or 0 when the list is empty. For
	/// example, radii 9, 3 and 7 give 3.
	/// </summary>
	public static int getMinR5(List<SporeMoveVO> spore)
	{
		spore.Sort(sortRDesc);
		int size = spore.Count;
		if (size == 0)
			return 0;

		if (size < 5)
			return spore[size - 1].r;
		else
			return spore[4].r;
	}
}

/*
 * Builds another player's profile from a server reply. Scalar fields are copied or converted into
 * flags, picture ids are resolved through StaticDataModel.mStaticBallDic, and the photo list is
 * rebuilt through PhotoVO.Parse.
 */
using System.Collections.Generic;

public class RoleInfoVO
{
	public long roleId;
	
	public string nick = string.Empty;
	
	public int picId;
	
	public string diyPicId = string.Empty;
	
	public int lv;
	
	public int playcount;
	
	public int winCount;
	
	public int killMax;
	
	public int maxWeight;
	
	public int killSum;
	
	public int roomType;
	
	public bool isFollow;
	
	public bool isLiXin;
	
	public long teamId;
	
	public string teamName = string.Empty;
	
	public int fanNum;
	
	public int followNum;
	
	public bool isGuanZ;
	
	public int sex;
	
	public string country_id = string.Empty;
	
	public string city = string.Empty;
	
	public int zannum;
	
	public int zanstate;
	
	public int isPingbi;
	
	public List<PhotoVO> photoLists = new List<PhotoVO>();
	
	public static RoleInfoVO Parse(GS2CGetOtherRoleBack st)
	{
		RoleInfoVO vo = new RoleInfoVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		// -1 is kept as is. Any other id is replaced by the picId of that ball's static entry.
		if (st.picId == -1)
		{
			vo.picId = st.picId;
		}
		else
		{
			vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
		}
		vo.diyPicId = st.diyPicId;
		vo.lv = st.lv;
		vo.playcount = st.battleSum;
		vo.winCount = st.championSum;
		vo.killMax = st.devourMax;
		vo.maxWeight = st.weightMax;
		vo.killSum = st.devourSum;
		vo.isFollow = st.guanzhuState == 0 ? false : true;
		// isLiXin is true exactly when online is 0.
		vo.isLiXin = st.online == 0 ? true : false;
		vo.roomType = st.roomType;
		vo.fanNum = st.fanNum;
		vo.followNum = st.followNum;
		vo.teamId = st.teamId;
		vo.teamName = st.teamName;
		vo.sex = st.sex;
		vo.city = st.city;
		vo.country_id = st.country;
		// isGuanZ depends only on roomType equalling RoomType.NEW_6, not on guanzhuState.
		vo.isGuanZ = st.roomType == RoomType.NEW_6 ? true : false;
		vo.zannum = st.dianzanCount;
		vo.zanstate = st.dianzanState;
		vo.isPingbi = st.isBlackList;
		vo.photoLists.Clear();
		for (int i = 0; i < st.diyPics.Count; i++)
		{
			vo.photoLists.Add(PhotoVO.Parse(st.diyPics[i]));
		}
		return vo;
	}
}

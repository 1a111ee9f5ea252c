/*
 * Converts the server's role records into FriendVO, the single shape used for friend, fans,
 * Chouren, mutual, search and Pingbi entries. Each Parse overload copies the shared fields and
 * sets isCHouRen and isPingbi to tell the sources apart. None of the overloads sets isFriend, so
 * the caller sets it.
 */
using UnityEngine;

public class FriendVO{
    public long roleId;
    public string nick = string.Empty;
    public int picId;
    public string diyPicId = string.Empty;
    public int roomType;
    public int state;
    public int lv;
    public int eatedCount;
    public bool isFriend;
    public bool isCHouRen;
    public bool isPingbi;
    public int sex;
    public FriendVO()
    {
    }

    /// <summary>
    /// A picId of -1 is kept as it is. Any other value is used as a key into
    /// StaticDataModel.mStaticBallDic and replaced by that entry's picId.
    /// </summary>
    public static FriendVO Parse(StFriend st,int sex,string stcospic)
    {
        FriendVO vo = new FriendVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        vo.lv = st.lv;
        vo.sex = sex;
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
            vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
        }

        vo.diyPicId = stcospic;
        vo.isCHouRen = false;
        vo.isPingbi = false;
        
        return vo;
    }

    public static FriendVO Parse(StChouren st, int sex, string stcospic)
    {
        FriendVO vo = new FriendVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        vo.lv = st.lv;
        vo.sex = sex;
        // Only this overload fills eatedCount, taking it from st.count; in the other overloads it
        // stays 0.
        vo.eatedCount = st.count;
        vo.isCHouRen = true;
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
            vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
        }
        
        vo.diyPicId = stcospic;
        vo.isPingbi = false;
        return vo;
    }

    public static FriendVO Parse(StPingbi st)
    {
        FriendVO vo = new FriendVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        // The Pingbi picId is copied directly without the mStaticBallDic lookup, and roomType and
        // state stay 0.
        vo.picId = st.picId;
        vo.lv = st.lv;
        vo.sex = st.sex;
        vo.diyPicId = st.cosDiyPicId;
        vo.isCHouRen = false;
        vo.isPingbi = true;

        return vo;
    }
}

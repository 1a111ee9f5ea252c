/*
 * Holds the local player's state and turns server role records into it. Parse(StRole) builds a new
 * RoleVO and also rebuilds the head and equipment lists through ParseHead and EquipParse.
 * Parse(RoleVO, StRoleInfo) refreshes the scalar fields of an existing object and leaves both
 * lists and shareCoin unchanged. Picture ids and level experience bounds are resolved from
 * StaticDataModel tables. The sortLastDay overloads order the lists so owned items come first.
 */
using System;
using System.Collections.Generic;

public class RoleVO
{
    public long roleId = -1;

    public string nick = string.Empty;

    public string diyHeadId = string.Empty;

    public int headId;

    public int picId;

    public List<AvatarVO> headAvatarList = new List<AvatarVO>();

    public List<EquipVO> equipList = new List<EquipVO>();

    public int lv;

    public long baseExp;

    public long exp;

    public long maxExp;

    public long coin;

    public int rmb;

    public int winCount;

    public int maxWeight;

    public int killNum;

    public int battleNum;

    public int killMax;

    public int topRank;

    public int equipId;

    public long teamId;

    public const int TEAM_UNINCLUDED = -1;
    /// <summary>
    /// Until Parse runs, teamState stays TEAM_UNINCLUDED (-1).
    /// </summary>
    public int teamState = TEAM_UNINCLUDED;

    public string teamName = string.Empty;

    public bool isBindAcc;

    public int shareCoin = 1000;

    public int ipState;

    public int groupState;

    public int energy;

    public bool isInVHBattle;

    public int sex;
    public int jifen;
    public int duanwei;


    public static RoleVO Parse(StRole st)
    {
        RoleVO vo = new RoleVO();
        vo.roleId = st.roleid;
        vo.nick = st.nickname;
        vo.sex = st.sex;
        // -1 is kept. Any other id maps to that ball entry's picId, so headId holds a picture id
        // rather than the ball id.
        if (st.diyPicId == -1)
        {
            vo.headId = -1;
        }
        else
        {
            vo.headId = StaticDataModel.mStaticBallDic[st.diyPicId].picId;
        }
        vo.diyHeadId = st.cosDiyPicId;
        if (st.picId == -1)
        {
            vo.picId = -1;
        }
        else
        {
            vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
        }
        vo.groupState = st.groupState;
        vo.battleNum = st.battleNum;
        vo.killMax = st.killMax;
        vo.topRank = st.topRank;
        // ParseHead removes each matched entry from st.headPicId, so the caller's list is consumed
        // by this call.
        ParseHead(vo, st.headPicId);
        vo.lv = st.lv;
        vo.exp = st.exp;
        vo.ipState = st.ipState;
        // maxExp is the table value for the next level and baseExp the value for the current one;
        // either becomes -1 when that level has no entry. For example, at lv 3, baseExp = table[3]
        // and maxExp = table[4], or -1 if level 4 is absent.
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv + 1))
        {
            vo.maxExp = StaticDataModel.mStaticRoleExpDic[st.lv + 1];
        }
        else
        {
            vo.maxExp = -1;
        }
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv))
        {
            vo.baseExp = StaticDataModel.mStaticRoleExpDic[st.lv];
        }
        else
        {
            vo.baseExp = -1;
        }
        vo.coin = st.coin;
        vo.rmb = st.rmb;
        vo.winCount = st.winCount;
        vo.maxWeight = st.maxWeight;
        vo.killNum = st.killNum;
        vo.equipId = st.currentEquipId;
        EquipParse(vo, st.equips);
        vo.teamId = st.teamId;
        vo.isBindAcc = st.state == 0 ? false : true;
        vo.teamState = st.teamState;
        vo.teamName = st.teamName;
        vo.energy = st.power;
        vo.isInVHBattle = st.inVHRoom == 0 ? false : true;
        vo.shareCoin = st.shareCoinCount;
        vo.jifen = st.jifen;
        vo.duanwei = st.duanwei;
        return vo;
    }

    /// <summary>
    /// Builds one AvatarVO for every key in mStaticBallDic, not only for owned ones. Owned entries
    /// get isGet, lastDay and lastCount copied from the matching StItem, and any entry sharing a
    /// baseId with an owned ball gets isGetBase. The finished list is sorted with sortLastDay.
    /// </summary>
    public static RoleVO ParseHead(RoleVO vo, List<StItem> headIds)
    {

        List<int> baseIds = new List<int>();
        for (int j = 0; j < headIds.Count; j++)
        {
            AvatarVO owned = AvatarVO.Parse(headIds[j].id);

            // Collects the distinct baseIds of owned balls. For example, owned ids whose static
            // baseIds are 2, 2 and 7 give {2, 7}.
            if (!baseIds.Contains(owned.local.baseId))
            {
                baseIds.Add(owned.local.baseId);
            }
        }
        vo.headAvatarList.Clear();
        // Key order comes from the dictionary, but the final sort makes the result independent of
        // it except where the comparers tie.
        foreach (int i in StaticDataModel.mStaticBallDic.Keys)
        {
            AvatarVO headinfo = AvatarVO.Parse(i);
            if (baseIds.Contains(headinfo.local.baseId))
            {
                headinfo.isGetBase = true;
            }
            bool isGet = false;
            int j = -1;
            for (int ii = 0; ii < headIds.Count; ii++)
            {
                if (headIds[ii].id == i)
                {
                    headinfo.isGet = true;
                    isGet = true;
                    headinfo.lastDay = headIds[ii].day;
                    headinfo.lastCount = headIds[ii].num;
                    j = ii;

                    break;
                }
            }

            if (isGet)
            {
                // Removing the matched StItem shortens later scans and mutates the caller's list.
                // If one id appears twice, only its first occurrence is removed per key.
                headIds.RemoveAt(j);
            }
            vo.headAvatarList.Add(headinfo);
        }
        vo.headAvatarList.Sort(sortLastDay);
        return vo;
    }

    /// <summary>
    /// Same pattern as ParseHead for equipment: one EquipVO per key in mStaticEquipDic, owned ones
    /// marked from matching StItems, which are removed from equipIds, then sorted with the EquipVO
    /// overload of sortLastDay.
    /// </summary>
    public static RoleVO EquipParse(RoleVO vo, List<StItem> equipIds)
    {
        vo.equipList.Clear();
        foreach (int i in StaticDataModel.mStaticEquipDic.Keys)
        {
            EquipVO equipInfo = EquipVO.Parse(i);
            bool isGet = false;
            int j = -1;
            for (int ii = 0; ii < equipIds.Count; ii++)
            {
                if (equipIds[ii].id == i)
                {
                    equipInfo.isGet = true;
                    isGet = true;
                    equipInfo.lastDay = equipIds[ii].day;
                    equipInfo.lastCount = equipIds[ii].num;
                    j = ii;
                    break;
                }
            }

            if (isGet)
            {
                equipIds.RemoveAt(j);
            }
            vo.equipList.Add(equipInfo);
        }
        vo.equipList.Sort(sortLastDay);
        return vo;
    }

    /// <summary>
    /// Updates the given object in place and returns it. headAvatarList, equipList and shareCoin
    /// are not touched, so they keep whatever an earlier Parse(StRole) set.
    /// </summary>
    public static RoleVO Parse(RoleVO vo, StRoleInfo st)
    {

        vo.roleId = st.roleid;
        vo.nick = st.nickname;
        vo.sex = st.sex;
        if (st.diyPicId == -1)
        {
            vo.headId = -1;
        }
        else
        {
            vo.headId = StaticDataModel.mStaticBallDic[st.diyPicId].picId;
        }
        vo.diyHeadId = st.cosDiyPicId;
        if (st.picId == -1)
        {
            vo.picId = -1;
        }
        else
        {
            vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
        }
        vo.lv = st.lv;
        vo.exp = st.exp;
        vo.groupState = st.groupState;
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv + 1))
        {
            vo.maxExp = StaticDataModel.mStaticRoleExpDic[st.lv + 1];
        }
        else
        {
            vo.maxExp = -1;
        }
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv))
        {
            vo.baseExp = StaticDataModel.mStaticRoleExpDic[st.lv];
        }
        else
        {
            vo.baseExp = -1;
        }
        vo.coin = st.coin;
        vo.rmb = st.rmb;
        vo.winCount = st.winCount;
        vo.maxWeight = st.maxWeight;
        vo.killNum = st.killNum;
        vo.equipId = st.currentEquipId;
        vo.ipState = st.ipState;
        vo.battleNum = st.battleNum;
        vo.killMax = st.killMax;
        vo.topRank = st.topRank;
        vo.teamId = st.teamId;
        vo.isBindAcc = st.state == 0 ? false : true;
        vo.teamState = st.teamState;
        vo.teamName = st.teamName;
        vo.energy = st.power;
        vo.isInVHBattle = st.inVHRoom == 0 ? false : true;
        vo.jifen = st.jifen;
        vo.duanwei = st.duanwei;
        return vo;
    }

    /// <summary>
    /// Orders higher static sortId first. For example, sortIds 8 and 3 give 8 before 3.
    /// </summary>
    public static int sortIdDesc(AvatarVO a, AvatarVO b)
    {
        if (a.local.sortId > b.local.sortId)
        {
            return -1;
        }
        else if (a.local.sortId < b.local.sortId)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Owned avatars come before unowned ones. Owned ones are ordered by star descending, then by
    /// sortId descending, and unowned ones by sortId descending. For example, owned stars 3 and 5
    /// put the star 5 avatar first, and both precede any unowned avatar. The final return is
    /// reached only if no branch above matched.
    /// </summary>
    public static int sortLastDay(AvatarVO a, AvatarVO b)
    {
        if (!a.isGet && !b.isGet)
        {
            return sortIdDesc(a, b);
        }
        else if (a.isGet && b.isGet)
        {
            return sortStarDesc(a, b);
        }
        else if (a.isGet && !b.isGet)
        {
            return -1;
        }
        else if (!a.isGet && b.isGet)
        {
            return 1;
        }
        return sortIdDesc(a, b);
    }

    public static int sortStarDesc(AvatarVO a, AvatarVO b)
    {
        if (a.local.star > b.local.star)
        {
            return -1;
        }
        else if (a.local.star < b.local.star)
        {
            return 1;
        }
        return sortIdDesc(a, b);
    }

    /// <summary>
    /// Equipment counterpart of sortIdDesc, reading localVO.sortId.
    /// </summary>
    public static int sortIdDESC(EquipVO a, EquipVO b)
    {
        if (a.localVO.sortId > b.localVO.sortId)
        {
            return -1;
        }
        else if (a.localVO.sortId < b.localVO.sortId)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Owned equipment precedes unowned, and unowned is ordered by sortId descending. Among owned
    /// items, the smaller lastCount comes first and lastCount -1 sorts after any other value. Ties
    /// then go to the smaller lastDay, again with -1 last, and any remaining tie to sortId
    /// descending. For example, lastCounts 2, 5 and -1 sort as 2, 5, -1.
    /// </summary>
    public static int sortLastDay(EquipVO a, EquipVO b)
    {

        if (!a.isGet && !b.isGet)
        {
            return sortIdDESC(a, b);
        }
        else if (a.isGet && b.isGet)
        {
            // Both -1 skips the lastDay comparison entirely and falls straight to sortId.
            if (a.lastCount == -1 && b.lastCount == -1)
            {
                return sortIdDESC(a, b);
            }
            else if (a.lastCount == -1 && b.lastCount != -1)
            {
                return 1;
            }
            else if (a.lastCount != -1 && b.lastCount == -1)
            {
                return -1;
            }
            if (a.lastCount < b.lastCount)
            {
                return -1;
            }
            if (a.lastCount > b.lastCount)
            {
                return 1;
            }
            if (a.lastDay == -1 && b.lastDay == -1)
            {
                return sortIdDESC(a, b);
            }
            else if (a.lastDay == -1 && b.lastDay != -1)
            {
                return 1;
            }
            else if (a.lastDay != -1 && b.lastDay == -1)
            {
                return -1;
            }
            if (a.lastDay < b.lastDay)
            {
                return -1;
            }
            return a.lastDay > b.lastDay ? 1 : sortIdDESC(a, b);
        }
        else if (a.isGet && !b.isGet)
        {
            return -1;
        }
        else if (!a.isGet && b.isGet)
        {
            return 1;
        }
        return sortIdDESC(a, b);
    }
}

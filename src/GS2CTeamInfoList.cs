/*
 * A single slot with a List<StGameRankInfo>, created empty and filled by decoding;
 * CreateListValueST(0) gives each fresh StGameRankInfo.
 */
using System.Collections.Generic;

/// <summary>
/// Pushes the team sizes of a team battle.
/// </summary>
public class GS2CTeamInfoList : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StGameRankInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StGameRankInfo();
		return null;
	}
	public List<StGameRankInfo> teamInfo {
		// Uses getFieldList, so reading before initialization returns the empty list instead of
		// failing.
		get { return (List<StGameRankInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

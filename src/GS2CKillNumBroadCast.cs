/*
 * Decodes into one slot, a list of StVHGameRankInfo that starts empty. The decoder reaches the
 * list through getFieldList and gets each new entry from CreateListValueST.
 */
using System.Collections.Generic;

/// <summary>
/// Broadcasts the kill counts of the VH-mode ranking.
/// </summary>
public class GS2CKillNumBroadCast : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StVHGameRankInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		// Slot 0 is the only struct list, so any other index yields null.
		if (propIdx == 0) return new StVHGameRankInfo();
		return null;
	}
	public List<StVHGameRankInfo> killInfos {
		get { return (List<StVHGameRankInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

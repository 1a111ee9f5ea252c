/*
 * One slot holds a list of StBattleInfo, created empty; battleInfo goes through getFieldList, so
 * first use builds the slots, and CreateListValueST supplies new elements for slot 0 only.
 */
using System.Collections.Generic;

/// <summary>
/// The player's recent battle results.
/// </summary>
public class GS2CBattleInfoBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StBattleInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StBattleInfo();
		return null;
	}
	public List<StBattleInfo> battleInfo {
		get { return (List<StBattleInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

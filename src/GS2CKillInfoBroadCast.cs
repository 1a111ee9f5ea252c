/*
 * Holds the kill events as a list of StKillInfo in slot 0, allocated lazily. CreateListValueST
 * creates a new StKillInfo for index 0 and returns null for other indexes.
 */
using System.Collections.Generic;

/// <summary>
/// Broadcasts who ate whom.
/// </summary>
public class GS2CKillInfoBroadCast : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StKillInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StKillInfo();
		return null;
	}
	public List<StKillInfo> killInfos {
		get { return (List<StKillInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/*
 * Wraps the bag items as a list of StItemInfo in slot 0 of a one-slot array. CreateListValueST
 * returns a new StItemInfo for that index only.
 */
using System.Collections.Generic;

/// <summary>
/// The player's bag items.
/// </summary>
public class GS2CGetItemPackageBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StItemInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StItemInfo();
		return null;
	}
	public List<StItemInfo> itemList {
		get { return (List<StItemInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

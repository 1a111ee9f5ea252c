/*
 * One slot with a List<StItem> exposed as headIds; it starts empty and CreateListValueST(0)
 * provides each new StItem.
 */
using System.Collections.Generic;

/// <summary>
/// The player's owned characters.
/// </summary>
public class GS2CRefreshCharacterBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StItem>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StItem();
		return null;
	}
	public List<StItem> headIds {
		// Uses getFieldList, so the list is available even before InitializeStruct is called
		// directly.
		get { return (List<StItem>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

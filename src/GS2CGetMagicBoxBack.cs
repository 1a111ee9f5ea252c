/*
 * Keeps a list of StMagicBoxInfo in slot 0, created empty the first time getFieldList runs. Only
 * index 0 gets a fresh element from CreateListValueST.
 */
using System.Collections.Generic;

/// <summary>
/// The player's magic boxes with the number owned of each.
/// </summary>
public class GS2CGetMagicBoxBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StMagicBoxInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StMagicBoxInfo();
		return null;
	}
	public List<StMagicBoxInfo> magicBoxList {
		get { return (List<StMagicBoxInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

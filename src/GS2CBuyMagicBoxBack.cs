/*
 * One slot, an empty list of StMagicBoxInfo; item reads it through getFieldList, and
 * CreateListValueST makes a new StMagicBoxInfo for each element of slot 0.
 */
using System.Collections.Generic;

/// <summary>
/// The rewards found in the opened magic box.
/// </summary>
public class GS2CBuyMagicBoxBack : IRemoteStruct {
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
	public List<StMagicBoxInfo> item {
		get { return (List<StMagicBoxInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

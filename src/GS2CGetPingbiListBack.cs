/*
 * Keeps the blocked roles as a list of StPingbi in slot 0 of a one-slot array. CreateListValueST
 * returns a new StPingbi only for index 0.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the block list.
/// </summary>
public class GS2CGetPingbiListBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StPingbi>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StPingbi();
		return null;
	}
	public List<StPingbi> pingbis {
		get { return (List<StPingbi>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

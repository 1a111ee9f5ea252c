/*
 * Holds a list of StGameRecord in slot 0 and one int in slot 1 of a two-slot array that is built
 * lazily.
 */
using System.Collections.Generic;

/// <summary>
/// A player's game records and that player's sex.
/// </summary>
public class GS2CGetGameRecord : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0] = new List<StGameRecord>();
		fieldList[1]="int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StGameRecord();
		return null;
	}
	public List<StGameRecord> gameRecord {
		get { return (List<StGameRecord>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int sex {
		// Reads fieldList without the lazy check. Slot 1 must hold a stored int, not the "int"
		// placeholder.
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

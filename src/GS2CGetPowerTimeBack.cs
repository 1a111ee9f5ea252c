/*
 * Has one int slot for the remaining time. The getter reads fieldList directly, so the value must
 * be set before it is read.
 */
using System.Collections.Generic;

/// <summary>
/// Seconds until the next energy point (-1 = none pending).
/// </summary>
public class GS2CGetPowerTimeBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	public int time {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/*
 * Five slots in the order bord_x, bord_y, roleId, endTime, skillCD; InitializeStruct seeds each
 * with its type name, "long" for the two 64-bit values.
 */
using System.Collections.Generic;

/// <summary>
/// Starts a battle: map size, own role id, time left and skill cooldown.
/// </summary>
public class GS2CBeginPlayBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[5];
		fieldList[0]="int";
		fieldList[1]="int";
		fieldList[2]="long";
		fieldList[3]="long";
		fieldList[4]="int";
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
	public int bord_x {
		// The getters cast the fieldList slots directly, so the array must exist and hold a set
		// value, or the cast throws.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int bord_y {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public long roleId {
		get { return (long)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public long endTime {
		get { return (long)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
	public int skillCD {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}
}

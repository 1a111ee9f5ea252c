/*
 * Keeps four scalars in an array that is built lazily: ints at slots 0, 2 and 3 and a string at
 * slot 1. No slot is a list, so CreateListValueST always returns null.
 */
using System.Collections.Generic;

/// <summary>
/// The player's invitation code, share link and share counts.
/// </summary>
public class GS2CGetShareBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[4];
		fieldList[0]="int";
		fieldList[1]="string";
		fieldList[2]="int";
		fieldList[3]="int";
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
	public int invitation {
		// All four getters read fieldList directly, so each value must be stored before it is
		// read. Until then the slot holds its type name.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string myUri {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public int sumShare {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public int dailyShare {
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
}

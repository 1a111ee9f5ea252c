/*
 * Two int slots, state then count, each seeded with the string "int" and written by setters that
 * build the array lazily.
 */
using System.Collections.Generic;

/// <summary>
/// The new like state and like count.
/// </summary>
public class GS2CDianzanBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="int";
		fieldList[1]="int";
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
	public int state {
		// The getters cast fieldList directly and throw until the value has been set.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int count {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

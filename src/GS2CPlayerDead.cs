/*
 * Six scalar slots in wire order: int, int, string, long, long, int. Each starts as a type-name
 * tag for the decoder, and the decoded value then replaces the tag.
 */
using System.Collections.Generic;

/// <summary>
/// Pushes the own death: eaten count, top weight, killer, gains and reborns left.
/// </summary>
public class GS2CPlayerDead : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[6];
		fieldList[0]="int";
		fieldList[1]="int";
		fieldList[2]="string";
		fieldList[3]="long";
		fieldList[4]="long";
		fieldList[5]="int";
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
	public int eatPlayerNum {
		// Reads fieldList directly rather than through getFieldList, so the struct must be
		// initialized and slot 0 filled first; until then it holds the string "int" and the cast
		// fails.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int maxWeight {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public string killname {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public long exp {
		get { return (long)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
	public long coin {
		get { return (long)fieldList[4]; }
		set { getFieldList[4] = value; }
	}
	public int rebornCount {
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}
}

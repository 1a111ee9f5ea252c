/*
 * One int slot, cd, seeded with the string "int"; the getter casts fieldList[0] directly, so a
 * value must be set first.
 */
using System.Collections.Generic;

/// <summary>
/// Answers a skill cast with its cooldown.
/// </summary>
public class GS2CCastSkillBack : IRemoteStruct {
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
	public int cd {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/*
 * Builds message 500, which carries a name string and an int index. They are held in slots 0 and 1
 * of an object array that getFieldList creates on first use; the slots hold type names until set.
 */
using System.Collections.Generic;

/// <summary>
/// Searches roles by name; answered by GS2CSelectRoleBack.
/// </summary>
public class C2GSSelectRoleAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSSelectRoleAsk(string name, int index){
		this.name = name;
		this.index = index;
	}
	public C2GSSelectRoleAsk(){
	}
	public int msgId {
		get { return 500; }
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="string";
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
	/// <summary>
	/// Getters cast fieldList directly and need both values stored first. Setters go through
	/// getFieldList and create the array when it is missing.
	/// </summary>
	public string name {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int index {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

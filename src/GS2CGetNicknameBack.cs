/*
 * Has one string slot that holds the placeholder "string" until a nickname is set. The getter
 * reads fieldList without lazy creation.
 */
using System.Collections.Generic;

/// <summary>
/// A random nickname.
/// </summary>
public class GS2CGetNicknameBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="string";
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
	public string nickname {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

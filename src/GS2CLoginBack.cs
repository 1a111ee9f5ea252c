using System.Collections.Generic;

/// <summary>
/// Login result: the account id (empty for a new device) and the player's ip.
/// </summary>
public class GS2CLoginBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="string";
		fieldList[1]="string";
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
	public string accountId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string ip {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

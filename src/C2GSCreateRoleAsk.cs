/*
 * Builds the registration request, message 2, as a seven-slot object array whose order is fixed:
 * account id, password, nickname, int type, device id, pkg, code. InitializeStruct marks each slot
 * with its type name, and each property setter overwrites its own index through getFieldList.
 */
using System.Collections.Generic;

/// <summary>
/// Registers an account with nickname, device id, package and validation code; answered by GS2CCreateRoleBack.
/// </summary>
public class C2GSCreateRoleAsk : IRemoteSender {
	private object[] fieldList;
	/// <summary>
	/// Each assignment runs a setter; the first one creates the array and the rest fill their
	/// slots, so all seven values end up in place.
	/// </summary>
	public C2GSCreateRoleAsk(string accountId, string password, string nickname, int type, string deviceId, string pkg, string code){
		this.accountId = accountId;
		this.password = password;
		this.nickname = nickname;
		this.type = type;
		this.deviceId = deviceId;
		this.pkg = pkg;
		this.code = code;
	}
	public C2GSCreateRoleAsk(){
	}
	public int msgId {
		get { return 2; }
	}
	public void InitializeStruct() {
		fieldList = new object[7];
		fieldList[0]="string";
		fieldList[1]="string";
		fieldList[2]="string";
		fieldList[3]="int";
		fieldList[4]="string";
		fieldList[5]="string";
		fieldList[6]="string";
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
	public string password {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public string nickname {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	/// <summary>
	/// type is the only int slot, at index 3, and must be set before it is read because the getter
	/// unboxes that slot directly.
	/// </summary>
	public int type {
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
	public string deviceId {
		get { return (string)fieldList[4]; }
		set { getFieldList[4] = value; }
	}
	public string pkg {
		get { return (string)fieldList[5]; }
		set { getFieldList[5] = value; }
	}
	public string code {
		get { return (string)fieldList[6]; }
		set { getFieldList[6] = value; }
	}
}

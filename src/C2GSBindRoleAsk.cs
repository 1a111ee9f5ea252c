/*
 * Request message 4 with four string slots in this order: old account id, new account id, password
 * and validation code. Each slot is written as an int32 byte count followed by its UTF-8 bytes.
 * For example, four three-letter ASCII strings make a body of 4 × (4 + 3) = 28 bytes.
 */
using System.Collections.Generic;

/// <summary>
/// Binds the guest account to an account id and password with a validation code; answered by GS2CBindRoleBack.
/// </summary>
public class C2GSBindRoleAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBindRoleAsk(string oldAccountId, string accountId, string password, string code){
		this.oldAccountId = oldAccountId;
		this.accountId = accountId;
		this.password = password;
		this.code = code;
	}
	public C2GSBindRoleAsk(){
	}
	public int msgId {
		get { return 4; }
	}
	public void InitializeStruct() {
		fieldList = new object[4];
		fieldList[0]="string";
		fieldList[1]="string";
		fieldList[2]="string";
		fieldList[3]="string";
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
	public string oldAccountId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string accountId {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public string password {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public string code {
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
}

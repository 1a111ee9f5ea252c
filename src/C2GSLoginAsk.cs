/*
 * Builds message 1, which carries account id, password and login type in slots 0 to 2 of a lazily
 * created object array. ChangeAccIdPop passes type 1 with the typed account and password. Slots
 * hold type names until the constructor or setters store values.
 */
using System.Collections.Generic;

/// <summary>
/// Logs in by device id (type 0) or account and password (type 1); answered by GS2CLoginBack.
/// </summary>
public class C2GSLoginAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSLoginAsk(string accountId, string password, int type){
		this.accountId = accountId;
		this.password = password;
		this.type = type;
	}
	public C2GSLoginAsk(){
	}
	public int msgId {
		get { return 1; }
	}
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0]="string";
		fieldList[1]="string";
		fieldList[2]="int";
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
	/// Getters cast fieldList directly and need values already stored. Setters create the array
	/// through getFieldList, so setting one field alone leaves the other slots as type names.
	/// </summary>
	public string accountId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string password {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public int type {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

/*
 * Builds message 1403, which carries account id, new password and validation code. These are three
 * strings in slots 0 to 2 of an object array that getFieldList creates on first use. Each slot
 * holds the name "string" until the constructor or a setter fills it.
 */
using System.Collections.Generic;

/// <summary>
/// Sets a new password for a validated account; answered by GS2CSubmitPasswordBack.
/// </summary>
public class C2GSSubmitPasswordAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSSubmitPasswordAsk(string accountId, string password, string code){
		this.accountId = accountId;
		this.password = password;
		this.code = code;
	}
	public C2GSSubmitPasswordAsk(){
	}
	public int msgId {
		get { return 1403; }
	}
	/// <summary>
	/// Calling this again replaces the array and drops all three values already set.
	/// </summary>
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0]="string";
		fieldList[1]="string";
		fieldList[2]="string";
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
	/// Getters cast fieldList directly and need it created and filled first. Setters create it
	/// through getFieldList.
	/// </summary>
	public string accountId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string password {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public string code {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

/*
 * Builds message 1405 with one account id string. The id is held in slot 0 of an object array that
 * getFieldList creates on first use; the slot holds the name "string" until set.
 */
using System.Collections.Generic;

/// <summary>
/// Asks for the validation code to register an account; answered by GS2CRegisterValidationBack.
/// </summary>
public class C2GSRegisterValidationAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSRegisterValidationAsk(string accountId){
		this.accountId = accountId;
	}
	public C2GSRegisterValidationAsk(){
	}
	public int msgId {
		get { return 1405; }
	}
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
	/// <summary>
	/// The setter creates the array through getFieldList. The getter reads fieldList directly, so
	/// it needs a stored id first.
	/// </summary>
	public string accountId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

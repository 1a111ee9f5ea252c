/*
 * Builds the account-binding code request, msg 1404: one string slot, written as an int32 byte
 * count plus UTF-8, so accountId "abc" makes a 7-byte body.
 */
using System.Collections.Generic;

/// <summary>
/// Asks for the validation code to bind an account; answered by GS2CBindValidationBack.
/// </summary>
public class C2GSBindValidationAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBindValidationAsk(string accountId){
		this.accountId = accountId;
	}
	public C2GSBindValidationAsk(){
	}
	public int msgId {
		get { return 1404; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		// Until accountId is set, the slot keeps this tag and is sent as an empty string.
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
	public string accountId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

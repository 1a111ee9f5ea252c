/*
 * Builds message 1402 from an account id and a validation code. They are two strings in slots 0
 * and 1 of an object array that getFieldList creates on first use; the slots hold type names until
 * set.
 */
using System.Collections.Generic;

/// <summary>
/// Submits the validation code of an account; answered by GS2CSubmitValidationBack.
/// </summary>
public class C2GSSubmitValidationAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSSubmitValidationAsk(string accountId, string code){
		this.accountId = accountId;
		this.code = code;
	}
	public C2GSSubmitValidationAsk(){
	}
	public int msgId {
		get { return 1402; }
	}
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
	/// <summary>
	/// Getters read fieldList without creating it. Set accountId and code, through the constructor
	/// or the setters, before reading either.
	/// </summary>
	public string accountId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string code {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

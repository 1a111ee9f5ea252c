using System.Collections.Generic;

/// <summary>
/// Asks for a validation code sent to the account (phone number); answered by GS2CGetValidationBack.
/// </summary>
public class C2GSGetValidationAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetValidationAsk(string accountId){
		this.accountId = accountId;
	}
	public C2GSGetValidationAsk(){
	}
	public int msgId {
		get { return 1401; }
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
	public string accountId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

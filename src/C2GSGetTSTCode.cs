using System.Collections.Generic;

/// <summary>
/// Asks for the photo upload signature; answered by GS2CGetTSTCode.
/// </summary>
public class C2GSGetTSTCode : IRemoteSender {
	private object[] fieldList;
	public C2GSGetTSTCode(){
	}
	public int msgId {
		get { return 1901; }
	}
	public void InitializeStruct() {
		fieldList = new object[0];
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
}

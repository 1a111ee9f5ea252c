using System.Collections.Generic;

/// <summary>
/// Asks for the list of payment products; answered by GS2CProdutionListBack.
/// </summary>
public class C2GSProdutionListAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSProdutionListAsk(){
	}
	public int msgId {
		get { return 997; }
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

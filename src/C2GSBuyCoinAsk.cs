using System.Collections.Generic;

/// <summary>
/// Buys a coin pack by id with gems; answered by GS2CBuyCoinBack.
/// </summary>
public class C2GSBuyCoinAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBuyCoinAsk(int id){
		this.id = id;
	}
	public C2GSBuyCoinAsk(){
	}
	public int msgId {
		get { return 1301; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="int";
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
	public int id {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

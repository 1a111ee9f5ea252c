using System.Collections.Generic;

/// <summary>
/// Opens (or buys and opens) a magic box by id; answered by GS2CBuyMagicBoxBack.
/// </summary>
public class C2GSBuyMagicBoxAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBuyMagicBoxAsk(int id){
		this.id = id;
	}
	public C2GSBuyMagicBoxAsk(){
	}
	public int msgId {
		get { return 1303; }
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

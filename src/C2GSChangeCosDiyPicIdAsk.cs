using System.Collections.Generic;

/// <summary>
/// Sets the player's head to an uploaded photo file id; answered by GS2CChangeCosDiyPicIdBack.
/// </summary>
public class C2GSChangeCosDiyPicIdAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChangeCosDiyPicIdAsk(string cosDiyPicId){
		this.cosDiyPicId = cosDiyPicId;
	}
	public C2GSChangeCosDiyPicIdAsk(){
	}
	public int msgId {
		get { return 38; }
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
	public string cosDiyPicId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

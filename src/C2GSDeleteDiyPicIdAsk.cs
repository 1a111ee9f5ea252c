/*
 * Asks the server, via message 1903, to delete one photo whose string file id occupies slot 0 of a
 * one-entry object array.
 */
using System.Collections.Generic;

/// <summary>
/// Deletes a photo by file id; answered by GS2CDeleteDiyPicIdBack.
/// </summary>
public class C2GSDeleteDiyPicIdAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSDeleteDiyPicIdAsk(string diyPicId){
		this.diyPicId = diyPicId;
	}
	public C2GSDeleteDiyPicIdAsk(){
	}
	public int msgId {
		get { return 1903; }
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
	public string diyPicId {
		// Needs a prior set; the getter does not create fieldList.
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

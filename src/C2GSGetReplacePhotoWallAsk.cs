using System.Collections.Generic;

/// <summary>
/// Asks for the photos usable as head; answered by GS2CGetReplacePhotoWallBack.
/// </summary>
public class C2GSGetReplacePhotoWallAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetReplacePhotoWallAsk(){
	}
	public int msgId {
		get { return 1904; }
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

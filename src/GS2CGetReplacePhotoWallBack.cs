using System.Collections.Generic;

/// <summary>
/// The file ids of the photos usable as head.
/// </summary>
public class GS2CGetReplacePhotoWallBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<string>();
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
	public List<string> cosPicList {
		get { return (List<string>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

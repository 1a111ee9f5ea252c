using System.Collections.Generic;

/// <summary>
/// The photo upload app id and signature, and the file id to upload to.
/// </summary>
public class GS2CGetTSTCode : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0]="int";
		fieldList[1]="string";
		fieldList[2]="string";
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
	public int appId {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string sign {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public string diyPicId {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

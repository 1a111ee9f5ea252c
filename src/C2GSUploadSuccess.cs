/*
 * Builds message 1902 with one file id string. The id is held in slot 0 of an object array that
 * getFieldList creates on first use.
 */
using System.Collections.Generic;

/// <summary>
/// Reports an uploaded photo's file id; answered by GS2CUploadSuccess.
/// </summary>
public class C2GSUploadSuccess : IRemoteSender {
	private object[] fieldList;
	public C2GSUploadSuccess(string fileId){
		this.fileId = fileId;
	}
	public C2GSUploadSuccess(){
	}
	public int msgId {
		get { return 1902; }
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
	/// <summary>
	/// The setter goes through getFieldList, but the getter reads fieldList directly. So fileId
	/// must be set before it is read.
	/// </summary>
	public string fileId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/*
 * Three slots: a nested StRole object, then tags for an int and a string. The nested struct is
 * read in place, while the tagged slots are replaced by decoded values.
 */
using System.Collections.Generic;

/// <summary>
/// The player's own role and the photo storage app id and bucket.
/// </summary>
public class GS2CRoleInfoBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0] = new StRole();
		fieldList[1]="int";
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
	public StRole role {
		get { return (StRole)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int appId {
		// Unlike role, this reads fieldList directly, so the slot must be set first.
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public string bucketName {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

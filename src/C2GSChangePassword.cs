/*
 * Sends the old and new password as message 16, kept in a two-slot object array in constructor
 * order: slot 0 old, slot 1 new.
 */
using System.Collections.Generic;

/// <summary>
/// Changes the account password from the old one to the new one; answered by GS2CChangePassword.
/// </summary>
public class C2GSChangePassword : IRemoteSender {
	private object[] fieldList;
	public C2GSChangePassword(string oldPassword, string newPassword){
		this.oldPassword = oldPassword;
		this.newPassword = newPassword;
	}
	public C2GSChangePassword(){
	}
	public int msgId {
		get { return 16; }
	}
	public void InitializeStruct() {
		// Calling this again replaces the array and drops both passwords already set.
		fieldList = new object[2];
		fieldList[0]="string";
		fieldList[1]="string";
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
	public string oldPassword {
		// Must follow a set, since the getter skips lazy creation of fieldList.
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string newPassword {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

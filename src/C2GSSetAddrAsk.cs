/*
 * Builds message 100, which carries two strings, country and city. They are held in slots 0 and 1
 * of an object array that getFieldList creates on first use; each slot holds the name "string"
 * until set.
 */
using System.Collections.Generic;

/// <summary>
/// Tells the server the player's country id and city; answered by GS2CSetAddrBack.
/// </summary>
public class C2GSSetAddrAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSSetAddrAsk(string country, string city){
		this.country = country;
		this.city = city;
	}
	public C2GSSetAddrAsk(){
	}
	public int msgId {
		get { return 100; }
	}
	public void InitializeStruct() {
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
	/// <summary>
	/// Getters cast fieldList directly and need it created first. Setting only country leaves city
	/// as the string "string".
	/// </summary>
	public string country {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string city {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

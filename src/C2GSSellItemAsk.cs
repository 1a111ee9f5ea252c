/*
 * Builds message 302 from two ints: an item id and a count to sell. They are kept in slots 0 and 1
 * of an object array that getFieldList creates on first use and that setters fill.
 */
using System.Collections.Generic;

/// <summary>
/// Sells a number of one bag item; answered by GS2CSellItemBack.
/// </summary>
public class C2GSSellItemAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSSellItemAsk(int itemId, int num){
		this.itemId = itemId;
		this.num = num;
	}
	public C2GSSellItemAsk(){
	}
	public int msgId {
		get { return 302; }
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="int";
		fieldList[1]="int";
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
	/// Getters cast fieldList directly. They need the constructor or setters to have stored ints;
	/// otherwise the array is null or holds the string "int".
	/// </summary>
	public int itemId {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int num {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

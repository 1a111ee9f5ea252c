/*
 * Sends message 1103 with the int id of the item to compose in slot 0 of a one-slot array made on
 * first use.
 */
using System.Collections.Generic;

/// <summary>
/// Composes an item by id; answered by GS2CGetHechengItemBack.
/// </summary>
public class C2GSGetHechengItemAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetHechengItemAsk(int id){
		// The setter creates the array, so this constructor leaves a filled field list.
		this.id = id;
	}
	public C2GSGetHechengItemAsk(){
	}
	public int msgId {
		get { return 1103; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="int";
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
	public int id {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

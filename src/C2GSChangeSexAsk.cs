/*
 * Sends the chosen sex as an int in message 35, held in slot 0 of a lazily created object array.
 */
using System.Collections.Generic;

/// <summary>
/// Sets the player's sex; answered by GS2CChangeSexBack.
/// </summary>
public class C2GSChangeSexAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChangeSexAsk(int sex){
		this.sex = sex;
	}
	public C2GSChangeSexAsk(){
	}
	public int msgId {
		get { return 35; }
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
	public int sex {
		// The unboxing cast needs a value already set; until then the slot holds the "int" marker
		// string.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

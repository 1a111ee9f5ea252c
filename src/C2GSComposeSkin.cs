/*
 * Asks to compose the skin whose int id is in slot 0 of a one-element object array, sent as
 * message 1104.
 */
using System.Collections.Generic;

/// <summary>
/// Composes a skin by id; answered by GS2CComposeSkin.
/// </summary>
public class C2GSComposeSkin : IRemoteSender {
	private object[] fieldList;
	public C2GSComposeSkin(int id){
		this.id = id;
	}
	public C2GSComposeSkin(){
	}
	public int msgId {
		get { return 1104; }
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
	/// <summary>
	/// Returns null whatever the index.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	public int id {
		// Set id before reading it; the getter does not build the array.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

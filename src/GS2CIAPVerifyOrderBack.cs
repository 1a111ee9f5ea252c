/*
 * Holds one StRecipt in slot 0, created empty on first access. Because it is a single object and
 * not a list, CreateListValueST always returns null.
 */
using System.Collections.Generic;

/// <summary>
/// The verified receipt and its state.
/// </summary>
public class GS2CIAPVerifyOrderBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new StRecipt();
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
	public StRecipt product {
		get { return (StRecipt)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/*
 * One-int reply: slot 0 starts as the wire tag "int" until the count setter replaces it with the
 * value, and getFieldList allocates the array lazily.
 */
using System.Collections.Generic;

/// <summary>
/// The player's share coin count after the claim.
/// </summary>
public class GS2CGetShareCoinBack : IRemoteStruct {
	private object[] fieldList;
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
	public int count {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

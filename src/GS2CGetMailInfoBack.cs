/*
 * Holds one StMailInfo object, created empty in slot 0 on first access. There is no list, so
 * CreateListValueST returns null for every index.
 */
using System.Collections.Generic;

/// <summary>
/// Carries one opened mail.
/// </summary>
public class GS2CGetMailInfoBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new StMailInfo();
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
	public StMailInfo mailInfo {
		get { return (StMailInfo)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

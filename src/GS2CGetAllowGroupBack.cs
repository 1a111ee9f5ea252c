/*
 * Keeps the allowed roles in slot 0 and a string list in slot 1 of an array that is built lazily.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the roles that may join the battle group with their pictures.
/// </summary>
public class GS2CGetAllowGroupBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0] = new List<StAllow>();
		fieldList[1] = new List<string>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// Only slot 0 holds structs, so only slot 0 gets a new StAllow element. The string list at
	/// slot 1 and every other index get null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StAllow();
		return null;
	}
	public List<StAllow> allowList {
		get { return (List<StAllow>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public List<string> cosDiyPicList {
		get { return (List<string>)getFieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

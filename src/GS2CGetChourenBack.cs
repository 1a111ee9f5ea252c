/*
 * Stores three lists in an array that is created lazily: StChouren entries at slot 0, ints at slot
 * 1 and strings at slot 2. Each property maps to its own index.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the enemies with their sex and picture.
/// </summary>
public class GS2CGetChourenBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0] = new List<StChouren>();
		fieldList[1] = new List<int>();
		fieldList[2] = new List<string>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// Index 0 yields a new StChouren. The int and string lists need no element factory, so they
	/// get null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StChouren();
		return null;
	}
	public List<StChouren> Chouren {
		get { return (List<StChouren>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public List<int> sex {
		get { return (List<int>)getFieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public List<string> cosDiyPicList {
		get { return (List<string>)getFieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

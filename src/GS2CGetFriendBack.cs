/*
 * Keeps the followed roles as StFriend entries at slot 0, with an int list at slot 1 and a string
 * list at slot 2. All three are created empty on first access.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the followed roles with their sex and picture.
/// </summary>
public class GS2CGetFriendBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0] = new List<StFriend>();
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
	/// Index 0 is the only struct list, so it alone gets a new StFriend. Every other index returns
	/// null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StFriend();
		return null;
	}
	public List<StFriend> friends {
		get { return (List<StFriend>)getFieldList[0]; }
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

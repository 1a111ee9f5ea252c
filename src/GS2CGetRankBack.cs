/*
 * Stores the StRank rows at slot 0, an int list at slot 1 and a string list at slot 2. All three
 * are allocated empty on first access through getFieldList.
 */
using System.Collections.Generic;

/// <summary>
/// One ranking list, with each row's sex and photo head id in parallel lists.
/// </summary>
public class GS2CGetRankBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0] = new List<StRank>();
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
	/// Only the StRank list needs a struct element, so only index 0 returns a new StRank. The
	/// primitive lists at 1 and 2 get null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StRank();
		return null;
	}
	public List<StRank> rankList {
		get { return (List<StRank>)getFieldList[0]; }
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

/*
 * Holds one initially empty List<StChangeBall>; decoding appends the balls, each created by
 * CreateListValueST for index 0.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the balls made by a split.
/// </summary>
public class GS2CSplitBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StChangeBall>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StChangeBall();
		return null;
	}
	public List<StChangeBall> splitBalls {
		// Reads through getFieldList, so it never sees an uninitialized array.
		get { return (List<StChangeBall>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

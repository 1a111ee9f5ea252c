/*
 * Holds an empty List<StChat> and an empty List<string> in wire order; decoding fills them, taking
 * each StChat from CreateListValueST(0).
 */
using System.Collections.Generic;

/// <summary>
/// Pushes horn broadcasts with each speaker's picture.
/// </summary>
public class GS2CSendSmallRadioInfo : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0] = new List<StChat>();
		fieldList[1] = new List<string>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		// Index 1 is a string list and needs no struct factory, so it falls through to null.
		if (propIdx == 0) return new StChat();
		return null;
	}
	public List<StChat> radioInfo {
		get { return (List<StChat>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public List<string> cosDiyPicList {
		get { return (List<string>)getFieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/*
 * Wraps the messages as a list of StMessageInfo in slot 0, which is allocated lazily.
 * CreateListValueST returns a new StMessageInfo for index 0 and null for any other index.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the message list.
/// </summary>
public class GS2CGetMessageBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StMessageInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StMessageInfo();
		return null;
	}
	public List<StMessageInfo> stMessageInfos {
		get { return (List<StMessageInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/*
 * A single int slot carrying the watcher count, holding the tag "int" until decoded.
 */
using System.Collections.Generic;

/// <summary>
/// Pushes the number of watchers.
/// </summary>
public class GS2CWatcherNum : IRemoteStruct {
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
	public int watcherBum {
		// Reads the raw array, so the slot must be set before use.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

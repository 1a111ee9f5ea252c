/*
 * Keeps the season results as a list of StSeasonInfo in slot 0, allocated lazily.
 * CreateListValueST creates a new StSeasonInfo for index 0 and null otherwise.
 */
using System.Collections.Generic;

/// <summary>
/// A player's season results.
/// </summary>
public class GS2CGetSeasonInfoBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StSeasonInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StSeasonInfo();
		return null;
	}
	public List<StSeasonInfo> seasonInfo {
		get { return (List<StSeasonInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

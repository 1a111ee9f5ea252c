/*
 * Slot 0 holds the player's own StSeasonRank as a single object, and slot 1 holds a list of the
 * same type. Both are created empty on first access.
 */
using System.Collections.Generic;

/// <summary>
/// The player's own season rank row and the season ranking.
/// </summary>
public class GS2CGetSeasonRankBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0] = new StSeasonRank();
		fieldList[1] = new List<StSeasonRank>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// The single StSeasonRank in slot 0 is not a list, so only index 1 gets a new element.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 1) return new StSeasonRank();
		return null;
	}
	public StSeasonRank mySeasonInfo {
		get { return (StSeasonRank)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public List<StSeasonRank> seasonInfo {
		get { return (List<StSeasonRank>)getFieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

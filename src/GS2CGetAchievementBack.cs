/*
 * Keeps a single list of achievement entries in a one-slot object array that getFieldList builds
 * on first access. CreateListValueST returns a fresh StAchievementInfo for slot 0 and null for any
 * other index.
 */
using System.Collections.Generic;

/// <summary>
/// The player's achievements.
/// </summary>
public class GS2CGetAchievementBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StAchievementInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StAchievementInfo();
		return null;
	}
	public List<StAchievementInfo> achievementInfo {
		get { return (List<StAchievementInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

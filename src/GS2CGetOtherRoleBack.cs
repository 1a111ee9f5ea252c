/*
 * Holds another player's profile in a 24-slot object array. Slots 0 to 22 are scalars: longs at 0
 * and 15, strings at 1, 3, 16, 18 and 19, and ints everywhere else. Slot 23 is a list of
 * StPhotoWall. Each property maps to one fixed index in declaration order. getFieldList builds the
 * array on first use, filling the scalars with their type names and the list with an empty
 * instance. CreateListValueST serves only slot 23.
 */
using System.Collections.Generic;

/// <summary>
/// Another player's profile, counters, follow/like state and photo wall.
/// </summary>
public class GS2CGetOtherRoleBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		// The length must be one more than the highest index a property uses. Inserting a slot in
		// the middle would shift the index of every later property, so new fields belong at the
		// end.
		fieldList = new object[24];
		fieldList[0]="long";
		fieldList[1]="string";
		fieldList[2]="int";
		fieldList[3]="string";
		fieldList[4]="int";
		fieldList[5]="int";
		fieldList[6]="int";
		fieldList[7]="int";
		fieldList[8]="int";
		fieldList[9]="int";
		fieldList[10]="int";
		fieldList[11]="int";
		fieldList[12]="int";
		fieldList[13]="int";
		fieldList[14]="int";
		fieldList[15]="long";
		fieldList[16]="string";
		fieldList[17]="int";
		fieldList[18]="string";
		fieldList[19]="string";
		fieldList[20]="int";
		fieldList[21]="int";
		fieldList[22]="int";
		fieldList[23] = new List<StPhotoWall>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// Slot 23 is the only struct list, so index 23 gets a new StPhotoWall. The 23 scalar slots and
	/// any other index return null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 23) return new StPhotoWall();
		return null;
	}
	public long roleId {
		// Like every scalar getter here, this one reads fieldList directly. It can only be read
		// after a long has been stored in slot 0, because the placeholder string "long" does not
		// unbox to long.
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string nickname {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public int picId {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public string diyPicId {
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
	public int lv {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}
	public int battleSum {
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}
	public int championSum {
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}
	public int devourMax {
		get { return (int)fieldList[7]; }
		set { getFieldList[7] = value; }
	}
	public int weightMax {
		get { return (int)fieldList[8]; }
		set { getFieldList[8] = value; }
	}
	public int devourSum {
		get { return (int)fieldList[9]; }
		set { getFieldList[9] = value; }
	}
	public int guanzhuState {
		get { return (int)fieldList[10]; }
		set { getFieldList[10] = value; }
	}
	public int online {
		get { return (int)fieldList[11]; }
		set { getFieldList[11] = value; }
	}
	public int roomType {
		get { return (int)fieldList[12]; }
		set { getFieldList[12] = value; }
	}
	public int fanNum {
		get { return (int)fieldList[13]; }
		set { getFieldList[13] = value; }
	}
	public int followNum {
		get { return (int)fieldList[14]; }
		set { getFieldList[14] = value; }
	}
	public long teamId {
		get { return (long)fieldList[15]; }
		set { getFieldList[15] = value; }
	}
	public string teamName {
		get { return (string)fieldList[16]; }
		set { getFieldList[16] = value; }
	}
	public int sex {
		get { return (int)fieldList[17]; }
		set { getFieldList[17] = value; }
	}
	public string city {
		get { return (string)fieldList[18]; }
		set { getFieldList[18] = value; }
	}
	public string country {
		get { return (string)fieldList[19]; }
		set { getFieldList[19] = value; }
	}
	public int dianzanCount {
		get { return (int)fieldList[20]; }
		set { getFieldList[20] = value; }
	}
	public int dianzanState {
		get { return (int)fieldList[21]; }
		set { getFieldList[21] = value; }
	}
	public int isBlackList {
		get { return (int)fieldList[22]; }
		set { getFieldList[22] = value; }
	}
	/// <summary>
	/// Unlike the scalar getters, this one goes through getFieldList, so it returns an empty list
	/// even before anything is set.
	/// </summary>
	public List<StPhotoWall> diyPics {
		get { return (List<StPhotoWall>)getFieldList[23]; }
		set { getFieldList[23] = value; }
	}
}

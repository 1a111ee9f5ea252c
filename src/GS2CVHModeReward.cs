/*
 * Six slots in wire order: a List<StMagicBoxInfo>, then int, int, long, long and int tags. The
 * list is filled in place, while each tagged slot is replaced by its decoded value.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the VH-mode reward: items, time, kills, gains and rank.
/// </summary>
public class GS2CVHModeReward : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[6];
		fieldList[0] = new List<StMagicBoxInfo>();
		fieldList[1]="int";
		fieldList[2]="int";
		fieldList[3]="long";
		fieldList[4]="long";
		fieldList[5]="int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		// Only the list at slot 0 needs struct elements; the scalar slots get null.
		if (propIdx == 0) return new StMagicBoxInfo();
		return null;
	}
	public List<StMagicBoxInfo> item {
		get { return (List<StMagicBoxInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int time {
		// The scalar getters read fieldList directly, so they expect their slots to be set
		// already.
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public int killNum {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public long coin {
		get { return (long)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
	public long exp {
		get { return (long)fieldList[4]; }
		set { getFieldList[4] = value; }
	}
	public int rank {
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}
}

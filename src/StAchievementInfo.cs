/*
 * Holds three ints in one object array whose slots start out as type-name strings and are
 * overwritten with values by the setters; CreateListValueST returns null because no field is a
 * list.
 */
using UnityEngine;

public class StAchievementInfo:IRemoteStruct {
	private object[] fieldList;
	public StAchievementInfo(int id , int num , int state){
		this.id = id;
		this.num = num;
		this.state = state;
	}
	public StAchievementInfo(){
	}
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0]="int";
		fieldList[1]="int";
		fieldList[2]="int";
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
	public int id {
		get {
			return (int)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public int num {
		get {
			return (int)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public int state {
		get {
			return (int)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
}

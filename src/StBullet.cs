/*
 * Holds an int id and short x and y coordinates in a three-slot object array that getFieldList
 * builds lazily with type-name placeholders.
 */
using UnityEngine;

public class StBullet:IRemoteStruct {
	private object[] fieldList;
	public StBullet(int id , short x , short y){
		// These assignments go through the setters, which build the array first, so a fully
		// constructed instance has every slot holding a value.
		this.id = id;
		this.x = x;
		this.y = y;
	}
	public StBullet(){
	}
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0]="int";
		fieldList[1]="short";
		fieldList[2]="short";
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
	public short x {
		get {
			return (short)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public short y {
		get {
			return (short)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
}

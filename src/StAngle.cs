/*
 * Pairs a long roleId with a short angle in a lazily built two-slot object array whose slots hold
 * type names until they are set.
 */
using UnityEngine;

public class StAngle:IRemoteStruct {
	private object[] fieldList;
	public StAngle(long roleId , short angle){
		this.roleId = roleId;
		this.angle = angle;
	}
	public StAngle(){
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="long";
		fieldList[1]="short";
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
	public long roleId {
		get {
			return (long)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public short angle {
		get {
			// Unboxing requires a boxed short here; a boxed int placed in this slot would throw
			// InvalidCastException.
			return (short)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
}

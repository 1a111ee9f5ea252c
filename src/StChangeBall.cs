/*
 * Packs an int id with short x, y and radius into a four-slot object array that is created lazily
 * with type names and filled by the setters.
 */
using UnityEngine;

public class StChangeBall:IRemoteStruct {
	private object[] fieldList;
	public StChangeBall(int id , short x , short y , short radius){
		this.id = id;
		this.x = x;
		this.y = y;
		this.radius = radius;
	}
	public StChangeBall(){
	}
	public void InitializeStruct() {
		fieldList = new object[4];
		fieldList[0]="int";
		fieldList[1]="short";
		fieldList[2]="short";
		fieldList[3]="short";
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
	public short radius {
		get {
			return (short)fieldList[3];
		}
		// A value outside -32768 to 32767 has to be cast to short by the caller before it reaches
		// this setter; in an unchecked context that cast wraps, so 40000 becomes -25536.
		set {
			getFieldList[3] = value;
		}
	}
}

/*
 * Stores six fields in one object array, created lazily with a type-name string per slot in
 * declaration order; setters replace those strings with boxed values, and getters unbox them.
 */
using UnityEngine;

public class StAllow:IRemoteStruct {
	private object[] fieldList;
	public StAllow(int lv , long roleId , string nickname , int social , int picId , int state){
		this.lv = lv;
		this.roleId = roleId;
		this.nickname = nickname;
		this.social = social;
		this.picId = picId;
		this.state = state;
	}
	public StAllow(){
	}
	public void InitializeStruct() {
		fieldList = new object[6];
		fieldList[0]="int";
		fieldList[1]="long";
		fieldList[2]="string";
		fieldList[3]="int";
		fieldList[4]="int";
		fieldList[5]="int";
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
	public int lv {
		get {
			return (int)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public long roleId {
		get {
			return (long)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public string nickname {
		get {
			// If another setter has already built the array but nickname was never set, this cast
			// succeeds on the placeholder and returns the text string rather than null.
			return (string)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public int social {
		get {
			return (int)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public int picId {
		get {
			return (int)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
	public int state {
		get {
			return (int)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
}

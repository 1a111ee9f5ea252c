/*
 * Carries eight chat fields (three strings, four ints and a long) in one object array that
 * getFieldList creates lazily, with setters storing boxed values and getters unboxing them.
 */
using UnityEngine;

public class StChat:IRemoteStruct {
	private object[] fieldList;
	public StChat(string content , string speaker , int tunnel , string time , int picId , long roleId , int sex , int isMine){
		this.content = content;
		this.speaker = speaker;
		this.tunnel = tunnel;
		this.time = time;
		this.picId = picId;
		this.roleId = roleId;
		this.sex = sex;
		this.isMine = isMine;
	}
	public StChat(){
	}
	public void InitializeStruct() {
		fieldList = new object[8];
		fieldList[0]="string";
		fieldList[1]="string";
		fieldList[2]="int";
		fieldList[3]="string";
		fieldList[4]="int";
		fieldList[5]="long";
		fieldList[6]="int";
		fieldList[7]="int";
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
	public string content {
		get {
			return (string)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public string speaker {
		get {
			return (string)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public int tunnel {
		get {
			return (int)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public string time {
		get {
			// time is kept as a string; like content and speaker, if the array exists but this
			// slot was never set, it reads back as the placeholder text string.
			return (string)fieldList[3];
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
	public long roleId {
		get {
			// roleId is the only long here, so this unbox would throw if an int were stored into
			// the slot through getFieldList.
			return (long)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
	public int sex {
		get {
			return (int)fieldList[6];
		}
		set {
			getFieldList[6] = value;
		}
	}
	public int isMine {
		get {
			return (int)fieldList[7];
		}
		set {
			getFieldList[7] = value;
		}
	}
}

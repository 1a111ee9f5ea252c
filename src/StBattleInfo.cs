/*
 * Stores five fields, a nickname string followed by four ints, in a lazily created object array
 * whose slots hold type names until their setters run.
 */
using UnityEngine;

public class StBattleInfo:IRemoteStruct {
	private object[] fieldList;
	public StBattleInfo(string nickname , int battlestyle , int rank , int weightMax , int killPlayerNum){
		this.nickname = nickname;
		this.battlestyle = battlestyle;
		this.rank = rank;
		this.weightMax = weightMax;
		this.killPlayerNum = killPlayerNum;
	}
	public StBattleInfo(){
	}
	public void InitializeStruct() {
		fieldList = new object[5];
		fieldList[0]="string";
		fieldList[1]="int";
		fieldList[2]="int";
		fieldList[3]="int";
		fieldList[4]="int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// Returns null for every index, since no field of this struct is a nested list.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	public string nickname {
		get {
			return (string)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public int battlestyle {
		get {
			// If nickname was set but battlestyle was not, this unbox fails on the placeholder
			// string with InvalidCastException.
			return (int)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public int rank {
		get {
			return (int)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public int weightMax {
		get {
			return (int)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public int killPlayerNum {
		get {
			return (int)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
}

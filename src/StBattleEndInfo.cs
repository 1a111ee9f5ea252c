/*
 * Carries eight fields in one object array. getFieldList builds the array on first use with a type
 * name per slot, setters overwrite slots with boxed values, and getters unbox them without
 * building the array.
 */
using UnityEngine;

public class StBattleEndInfo:IRemoteStruct {
	private object[] fieldList;
	public StBattleEndInfo(int rank , long roleId , string nickname , int weightMax , int eat , long exp , long coin , int picId){
		this.rank = rank;
		this.roleId = roleId;
		this.nickname = nickname;
		this.weightMax = weightMax;
		this.eat = eat;
		this.exp = exp;
		this.coin = coin;
		this.picId = picId;
	}
	/// <summary>
	/// Leaves the array null, so reading any property before a setter or getFieldList runs throws
	/// NullReferenceException.
	/// </summary>
	public StBattleEndInfo(){
	}
	public void InitializeStruct() {
		fieldList = new object[8];
		fieldList[0]="int";
		fieldList[1]="long";
		fieldList[2]="string";
		fieldList[3]="int";
		fieldList[4]="int";
		fieldList[5]="long";
		fieldList[6]="long";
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
	public int rank {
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
			return (string)fieldList[2];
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
	public int eat {
		get {
			return (int)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
	public long exp {
		get {
			// exp and coin are stored boxed as long. Reading either slot while it still holds its
			// type-name string throws InvalidCastException instead of returning zero.
			return (long)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
	public long coin {
		get {
			return (long)fieldList[6];
		}
		set {
			getFieldList[6] = value;
		}
	}
	public int picId {
		get {
			return (int)fieldList[7];
		}
		set {
			getFieldList[7] = value;
		}
	}
}

/*
 * Holds an object id and a list of target ids in a two-slot array built on first use. The list
 * slot starts as an empty List<int>, so targetIds, which reads through getFieldList, can be read
 * before any set, unlike id.
 */
using System.Collections.Generic;

/// <summary>
/// An object and the ids it can eat or sees.
/// </summary>
public class StHuntPlayer:IRemoteStruct {
	private object[] fieldList;
	public StHuntPlayer(int id, List<int> targetIds){
		this.id = id;
		this.targetIds = targetIds;
	}
	public StHuntPlayer(){
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="int";
		fieldList[1]=new List<int>();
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
	public List<int> targetIds {
		get {
			return (List<int>)getFieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
}

/*
 * Sends the int id to evolve as message 1102, through a one-slot object array created on first
 * use.
 */
using System.Collections.Generic;

/// <summary>
/// Evolves a ball by id; answered by GS2CEvoLutionBack.
/// </summary>
public class C2GSEvoLutionAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSEvoLutionAsk(int id){
		this.id = id;
	}
	public C2GSEvoLutionAsk(){
	}
	public int msgId {
		get { return 1102; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="int";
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
		// Assign id before reading it; this getter skips the lazy setup.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

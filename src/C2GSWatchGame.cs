using System.Collections.Generic;

/// <summary>
/// Asks to watch the battle of a role; answered by GS2CWatchGame.
/// </summary>
public class C2GSWatchGame : IRemoteSender {
	private object[] fieldList;
	public C2GSWatchGame(long roleId){
		this.roleId = roleId;
	}
	public C2GSWatchGame(){
	}
	public int msgId {
		get { return 1006; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="long";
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
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

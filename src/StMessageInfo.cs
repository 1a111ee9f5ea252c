/// <summary>
/// A system message; time is a numeric string in milliseconds, state 0 means unread.
/// </summary>
public class StMessageInfo:IRemoteStruct {
	/// <summary>
	/// Slots: messageId, time, content, state, fromside, type.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Sets the six values in slot order; the first setter builds the array via getFieldList.
	/// </summary>
	public StMessageInfo(long messageId, string time, string content, int state, long fromside, int type){
		this.messageId = messageId;
		this.time = time;
		this.content = content;
		this.state = state;
		this.fromside = fromside;
		this.type = type;
	}
	public StMessageInfo(){
	}
	public void InitializeStruct() {
		// Types run long, string, string, int, long, int; until set, the long and int getters
		// throw on their cast and the string getters return the type name.
		fieldList = new object[6];
		fieldList[0]="long";
		fieldList[1]="string";
		fieldList[2]="string";
		fieldList[3]="int";
		fieldList[4]="long";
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
	public long messageId {
		get {
			return (long)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public string time {
		// Returned as stored; this class never parses it.
		get {
			return (string)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public string content {
		get {
			return (string)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public int state {
		get {
			return (int)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public long fromside {
		// fromside is a long slot, so it must hold a boxed long.
		get {
			return (long)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
	public int type {
		get {
			return (int)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
}

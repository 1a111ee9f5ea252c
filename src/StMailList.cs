/// <summary>
/// A row of the mail list; createTime is a numeric string.
/// </summary>
public class StMailList:IRemoteStruct {
	/// <summary>
	/// Slots in order: id, title, isOpen, isAttachment, createTime, isReceive.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Writes each value through its setter; the array comes into being with the first one.
	/// </summary>
	public StMailList(long id, string title, int isOpen, int isAttachment, string createTime, int isReceive){
		this.id = id;
		this.title = title;
		this.isOpen = isOpen;
		this.isAttachment = isAttachment;
		this.createTime = createTime;
		this.isReceive = isReceive;
	}
	public StMailList(){
	}
	public void InitializeStruct() {
		// Six slots seeded with type names, so an int or long getter on a field never set throws,
		// while title and createTime return the placeholder text itself.
		fieldList = new object[6];
		fieldList[0]="long";
		fieldList[1]="string";
		fieldList[2]="int";
		fieldList[3]="int";
		fieldList[4]="string";
		fieldList[5]="int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// No list slot, so every index yields null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	public long id {
		// Reads fieldList directly, so it throws on an instance with nothing set.
		get {
			return (long)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public string title {
		get {
			return (string)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public int isOpen {
		get {
			return (int)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public int isAttachment {
		get {
			return (int)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public string createTime {
		get {
			return (string)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
	public int isReceive {
		get {
			return (int)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
}

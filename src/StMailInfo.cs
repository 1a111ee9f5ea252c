/*
 * Holds one mail in a five-slot array: id, title, content, isReceive, then a list of
 * StMagicBoxInfo attachments. The array is built on the first setter call or getFieldList read,
 * with type names in the scalar slots and an empty list in slot 4. CreateListValueST gives a new
 * StMagicBoxInfo for slot 4 and null otherwise.
 */
using System.Collections.Generic;

/// <summary>
/// One mail's text and attachments; isReceive is 0 until the attachments are taken.
/// </summary>
public class StMailInfo:IRemoteStruct {
	private object[] fieldList;
	public StMailInfo(long id, string title, string content, int isReceive, List<StMagicBoxInfo> attachment){
		this.id = id;
		this.title = title;
		this.content = content;
		this.isReceive = isReceive;
		this.attachment = attachment;
	}
	public StMailInfo(){
	}
	public void InitializeStruct() {
		fieldList = new object[5];
		fieldList[0]="long";
		fieldList[1]="string";
		fieldList[2]="string";
		fieldList[3]="int";
		fieldList[4]=new List<StMagicBoxInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 4) return new StMagicBoxInfo();
		return null;
	}
	public long id {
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
	public string content {
		get {
			return (string)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public int isReceive {
		get {
			return (int)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public List<StMagicBoxInfo> attachment {
		// Goes through getFieldList, so on a fresh instance it returns the empty list rather than
		// throwing.
		get {
			return (List<StMagicBoxInfo>)getFieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
}

/*
 * Keeps an int in slot 0 and a list of StMailList in slot 1 of a two-slot array that is built
 * lazily. The mailState getter needs a stored int first.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the mailbox capacity and the mail list.
/// </summary>
public class GS2CGetMailListBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="int";
		fieldList[1] = new List<StMailList>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// The list sits at slot 1, after the int, so the element factory checks index 1, not 0.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 1) return new StMailList();
		return null;
	}
	public int mailState {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public List<StMailList> mailList {
		get { return (List<StMailList>)getFieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

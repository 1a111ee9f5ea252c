/*
 * One slot, a List<StProduction> left empty by InitializeStruct and filled during decoding.
 */
using System.Collections.Generic;

/// <summary>
/// The payment products.
/// </summary>
public class GS2CProdutionListBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StProduction>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		// Only slot 0 is a struct list, so it alone gets a new StProduction; other indices get
		// null.
		if (propIdx == 0) return new StProduction();
		return null;
	}
	public List<StProduction> productions {
		get { return (List<StProduction>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

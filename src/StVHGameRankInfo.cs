/// <summary>
/// Holds a short size at slot 0 and a long id at slot 1 in an object array that the first setter
/// creates through getFieldList.
/// </summary>
public class StVHGameRankInfo : IRemoteStruct
{
	private object[] fieldList;

	public StVHGameRankInfo(short size, long id)
	{
		this.size = size;
		this.id = id;
	}

	public StVHGameRankInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "short";
		fieldList[1] = "long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		}
		return null;
	}

	public short size
	{
		get
		{
			return (short)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}

	public long id
	{
		// Slot 1 must hold a boxed long; a boxed int there makes this cast throw.
		get
		{
			return (long)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}
}

/// <summary>
/// Stores three int values, id, type and num, at slots 0 to 2 of a lazily built object array;
/// getters unbox without checks, so on a parameterless instance each value must be set before it is
/// read.
/// </summary>
public class StReward : IRemoteStruct
{
	private object[] fieldList;

	public StReward(int id, int type, int num)
	{
		this.id = id;
		this.type = type;
		this.num = num;
	}

	public StReward()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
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

	/// <summary>
	/// No slot here holds a list, so this returns null for every index.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		}
		return null;
	}

	public int id
	{
		get
		{
			return (int)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}

	public int type
	{
		get
		{
			return (int)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}

	public int num
	{
		get
		{
			return (int)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}
}

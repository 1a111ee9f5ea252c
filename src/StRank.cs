/// <summary>
/// Holds one rank entry as eight values in a single object array, at indexes 0 to 7 in
/// constructor-parameter order, instead of in typed fields. Setters write through getFieldList,
/// which builds the array on first use, so the full constructor creates it with its first
/// assignment. Getters read the array directly and unbox each slot to the property's type.
/// </summary>
public class StRank : IRemoteStruct
{
	private object[] fieldList;

	public StRank(long roleId, int rank, string nickname, int count, int roomType, int state, int rankType, int picId)
	{
		this.roleId = roleId;
		this.rank = rank;
		this.nickname = nickname;
		this.count = count;
		this.roomType = roomType;
		this.state = state;
		this.rankType = rankType;
		this.picId = picId;
	}

	public StRank()
	{
	}

	public void InitializeStruct()
	{
		// Each slot starts as the name of its type. An int getter such as rank throws
		// InvalidCastException if it is read before its setter runs, while nickname returns the
		// text "string".
		fieldList = new object[8];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "int";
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

	public long roleId
	{
		get
		{
			return (long)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}

	public int rank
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

	public string nickname
	{
		get
		{
			return (string)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}

	public int count
	{
		get
		{
			return (int)fieldList[3];
		}
		set
		{
			getFieldList[3] = value;
		}
	}

	public int roomType
	{
		get
		{
			return (int)fieldList[4];
		}
		set
		{
			getFieldList[4] = value;
		}
	}

	public int state
	{
		get
		{
			return (int)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}

	public int rankType
	{
		get
		{
			return (int)fieldList[6];
		}
		set
		{
			getFieldList[6] = value;
		}
	}

	public int picId
	{
		get
		{
			return (int)fieldList[7];
		}
		set
		{
			getFieldList[7] = value;
		}
	}
}

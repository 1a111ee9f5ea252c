/// <summary>
/// Holds eight team values in an object array indexed in constructor order, with longs at 0 and 2,
/// strings at 1 and 3, and ints from 4 to 7. Setters build the array on first use through
/// getFieldList, and getters unbox the slots directly, so each stored value must match its declared
/// type exactly.
/// </summary>
public class StTeam : IRemoteStruct
{
	private object[] fieldList;

	public StTeam(long teamId, string teamname, long teamleader, string leaderName, int num, int maxNum, int state, int rank)
	{
		this.teamId = teamId;
		this.teamname = teamname;
		this.teamleader = teamleader;
		this.leaderName = leaderName;
		this.num = num;
		this.maxNum = maxNum;
		this.state = state;
		this.rank = rank;
	}

	public StTeam()
	{
	}

	public void InitializeStruct()
	{
		// Until it is set, teamleader's slot holds the text "long" and its getter throws
		// InvalidCastException, whereas leaderName returns the text "string".
		fieldList = new object[8];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "long";
		fieldList[3] = "string";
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

	public long teamId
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

	public string teamname
	{
		get
		{
			return (string)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}

	/// <summary>
	/// Unboxing to long needs a boxed long: getFieldList[2] = 7 stores an int and this getter then
	/// throws, but 7L works.
	/// </summary>
	public long teamleader
	{
		get
		{
			return (long)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}

	public string leaderName
	{
		get
		{
			return (string)fieldList[3];
		}
		set
		{
			getFieldList[3] = value;
		}
	}

	public int num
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

	public int maxNum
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

	public int state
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

	public int rank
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

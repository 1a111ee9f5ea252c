/// <summary>
/// Holds seven team display values in an object array indexed in constructor order, with ints at 0,
/// 2 and 3 and strings at 1, 4, 5 and 6. Setters build the array through getFieldList on first use,
/// and getters read and cast the slots directly.
/// </summary>
public class StTeamInterface : IRemoteStruct
{
	private object[] fieldList;

	public StTeamInterface(int teamLevel, string teamName, int teamRank, int teamExp, string leaderName, string teamNum, string teamNotice)
	{
		this.teamLevel = teamLevel;
		this.teamName = teamName;
		this.teamRank = teamRank;
		this.teamExp = teamExp;
		this.leaderName = leaderName;
		this.teamNum = teamNum;
		this.teamNotice = teamNotice;
	}

	public StTeamInterface()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[7];
		fieldList[0] = "int";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "string";
		fieldList[5] = "string";
		fieldList[6] = "string";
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

	public int teamLevel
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

	public string teamName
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

	public int teamRank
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

	/// <summary>
	/// teamExp is an int slot; reading it before it is assigned hits the placeholder "int" and
	/// throws InvalidCastException.
	/// </summary>
	public int teamExp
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

	public string leaderName
	{
		get
		{
			return (string)fieldList[4];
		}
		set
		{
			getFieldList[4] = value;
		}
	}

	/// <summary>
	/// teamNum is kept and returned as a string at slot 5, not as a number; before it is set, the
	/// getter returns the placeholder text "string".
	/// </summary>
	public string teamNum
	{
		get
		{
			return (string)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}

	public string teamNotice
	{
		get
		{
			return (string)fieldList[6];
		}
		set
		{
			getFieldList[6] = value;
		}
	}
}

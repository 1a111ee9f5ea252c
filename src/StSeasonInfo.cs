/// <summary>
/// Keeps four int season values in slots 0 to 3 of a lazily created object array; setters create
/// the array through getFieldList, and getters unbox each slot as it stands.
/// </summary>
public class StSeasonInfo : IRemoteStruct
{
	private object[] fieldList;

	public StSeasonInfo(int seasonCount, int seasonTitle, int seasonScore, int seasonRank)
	{
		this.seasonCount = seasonCount;
		this.seasonTitle = seasonTitle;
		this.seasonScore = seasonScore;
		this.seasonRank = seasonRank;
	}

	public StSeasonInfo()
	{
	}

	public void InitializeStruct()
	{
		// Until seasonScore is set, for example, slot 2 holds the text "int", and reading the
		// property throws InvalidCastException rather than returning 0.
		fieldList = new object[4];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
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

	public int seasonCount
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

	public int seasonTitle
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

	public int seasonScore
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

	public int seasonRank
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
}

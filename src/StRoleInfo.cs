/// <summary>
/// Holds twenty-seven role values, all scalars, in one object array indexed in constructor order.
/// It has the same fields as StRole except headPicId, equips and shareCoinCount, so matching
/// properties sit at lower indexes: for example, lv is at 3 here and at 4 in StRole. Setters build
/// the array on first use through getFieldList, and getters read and unbox it directly.
/// </summary>
public class StRoleInfo : IRemoteStruct
{
	/// <summary>
	/// Null until the first setter call or getFieldList read; after that it has 27 slots.
	/// </summary>
	private object[] fieldList;

	/// <summary>
	/// Assigning roleid first creates the array; each following assignment replaces one type-name
	/// placeholder, so all 27 slots end up holding values.
	/// </summary>
	public StRoleInfo(long roleid, string nickname, int picId, int lv, long exp, long coin, int rmb, int battleNum, int killMax, int topRank, int winCount, int maxWeight, int killNum, int currentEquipId, int state, long teamId, int teamState, int groupState, int ipState, string teamName, int power, int inVHRoom, int sex, int diyPicId, string cosDiyPicId, int jifen, int duanwei)
	{
		this.roleid = roleid;
		this.nickname = nickname;
		this.picId = picId;
		this.lv = lv;
		this.exp = exp;
		this.coin = coin;
		this.rmb = rmb;
		this.battleNum = battleNum;
		this.killMax = killMax;
		this.topRank = topRank;
		this.winCount = winCount;
		this.maxWeight = maxWeight;
		this.killNum = killNum;
		this.currentEquipId = currentEquipId;
		this.state = state;
		this.teamId = teamId;
		this.teamState = teamState;
		this.groupState = groupState;
		this.ipState = ipState;
		this.teamName = teamName;
		this.power = power;
		this.inVHRoom = inVHRoom;
		this.sex = sex;
		this.diyPicId = diyPicId;
		this.cosDiyPicId = cosDiyPicId;
		this.jifen = jifen;
		this.duanwei = duanwei;
	}

	/// <summary>
	/// The array stays null here, so every getter throws NullReferenceException until a setter or
	/// getFieldList has run.
	/// </summary>
	public StRoleInfo()
	{
	}

	/// <summary>
	/// The placeholders are type names, not defaults: a getter reading a slot that still holds
	/// "int" throws InvalidCastException instead of returning 0. Running this again wipes all
	/// values.
	/// </summary>
	public void InitializeStruct()
	{
		fieldList = new object[27];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "long";
		fieldList[5] = "long";
		fieldList[6] = "int";
		fieldList[7] = "int";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
		fieldList[11] = "int";
		fieldList[12] = "int";
		fieldList[13] = "int";
		fieldList[14] = "int";
		fieldList[15] = "long";
		fieldList[16] = "int";
		fieldList[17] = "int";
		fieldList[18] = "int";
		fieldList[19] = "string";
		fieldList[20] = "int";
		fieldList[21] = "int";
		fieldList[22] = "int";
		fieldList[23] = "int";
		fieldList[24] = "string";
		fieldList[25] = "int";
		fieldList[26] = "int";
	}

	/// <summary>
	/// Returns the live array, not a copy, so writes into it change what the properties return; a
	/// value written here must be boxed as the exact type its getter unboxes.
	/// </summary>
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
	/// This type has no list slots, so null is returned for any index.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		}
		return null;
	}

	public long roleid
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

	public string nickname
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

	public int picId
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

	public int lv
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

	public long exp
	{
		get
		{
			return (long)fieldList[4];
		}
		set
		{
			getFieldList[4] = value;
		}
	}

	/// <summary>
	/// coin is a long at slot 5. Unboxing needs an exact type match, so after getFieldList[5] = 100
	/// (a boxed int) this getter would throw, while 100L would not.
	/// </summary>
	public long coin
	{
		get
		{
			return (long)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}

	public int rmb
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

	public int battleNum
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

	public int killMax
	{
		get
		{
			return (int)fieldList[8];
		}
		set
		{
			getFieldList[8] = value;
		}
	}

	public int topRank
	{
		get
		{
			return (int)fieldList[9];
		}
		set
		{
			getFieldList[9] = value;
		}
	}

	public int winCount
	{
		get
		{
			return (int)fieldList[10];
		}
		set
		{
			getFieldList[10] = value;
		}
	}

	public int maxWeight
	{
		get
		{
			return (int)fieldList[11];
		}
		set
		{
			getFieldList[11] = value;
		}
	}

	public int killNum
	{
		get
		{
			return (int)fieldList[12];
		}
		set
		{
			getFieldList[12] = value;
		}
	}

	public int currentEquipId
	{
		get
		{
			return (int)fieldList[13];
		}
		set
		{
			getFieldList[13] = value;
		}
	}

	public int state
	{
		get
		{
			return (int)fieldList[14];
		}
		set
		{
			getFieldList[14] = value;
		}
	}

	public long teamId
	{
		get
		{
			return (long)fieldList[15];
		}
		set
		{
			getFieldList[15] = value;
		}
	}

	public int teamState
	{
		get
		{
			return (int)fieldList[16];
		}
		set
		{
			getFieldList[16] = value;
		}
	}

	public int groupState
	{
		get
		{
			return (int)fieldList[17];
		}
		set
		{
			getFieldList[17] = value;
		}
	}

	public int ipState
	{
		get
		{
			return (int)fieldList[18];
		}
		set
		{
			getFieldList[18] = value;
		}
	}

	/// <summary>
	/// Before it is set, this getter does not throw: the placeholder is itself a string, so it
	/// returns the text "string".
	/// </summary>
	public string teamName
	{
		get
		{
			return (string)fieldList[19];
		}
		set
		{
			getFieldList[19] = value;
		}
	}

	public int power
	{
		get
		{
			return (int)fieldList[20];
		}
		set
		{
			getFieldList[20] = value;
		}
	}

	public int inVHRoom
	{
		get
		{
			return (int)fieldList[21];
		}
		set
		{
			getFieldList[21] = value;
		}
	}

	public int sex
	{
		get
		{
			return (int)fieldList[22];
		}
		set
		{
			getFieldList[22] = value;
		}
	}

	public int diyPicId
	{
		get
		{
			return (int)fieldList[23];
		}
		set
		{
			getFieldList[23] = value;
		}
	}

	public string cosDiyPicId
	{
		get
		{
			return (string)fieldList[24];
		}
		set
		{
			getFieldList[24] = value;
		}
	}

	public int jifen
	{
		get
		{
			return (int)fieldList[25];
		}
		set
		{
			getFieldList[25] = value;
		}
	}

	public int duanwei
	{
		get
		{
			return (int)fieldList[26];
		}
		set
		{
			getFieldList[26] = value;
		}
	}
}

/*
 * Rebuilds a grid of label rows, one per owned character or per owned equip with uses left. Each
 * row object is mapped to its id, so a click sends the matching change request to InfoModel.
 * OnShow clears the map and the old rows before refilling; OnHide only empties the map.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Role and skill panel of the main window: lists the owned characters (ERoleTab.js) or the owned
/// skills (ERoleTab.equip); a click on a row chooses it.
/// </summary>
public class RoleAndSkillWin : GWindow
{
	public GameObject m_btn_close;
	public UIGrid m_grid_list;

	private InfoModel mInfoModel;
	private Dictionary<GameObject, int> idDic = new Dictionary<GameObject, int>();

	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	void onCloseClick(GameObject go)
	{
		Common.facade.SendNotification("vv_close_sub_panel");
	}

	public override void OnShow(object data = null)
	{
		idDic.Clear();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		// data must be a boxed ERoleTab, since a null fails this cast; any tab other than js lists
		// equips.
		if ((ERoleTab)data == ERoleTab.js)
		{
			foreach (AvatarVO vo in mInfoModel.selfRoleVO.headAvatarList)
			{
				if (vo.isGet)
				{
					addRow(vo.id, vo.local.name, onRoleClick);
				}
			}
		}
		else
		{
			foreach (EquipVO vo in mInfoModel.selfRoleVO.equipList)
			{
				if (vo.isGet && vo.lastCount != 0)
				{
					addRow(vo.id, vo.localVO.name, onEquipClick);
				}
			}
		}
		// Has the grid lay out the new rows.
		m_grid_list.repositionNow = true;
	}

	void addRow(int id, string name, UIEventListener.VoidDelegate click)
	{
		UILabel row = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Info/RoleSkillItem").GetComponent<UILabel>();
		row.text = name;
		// The row object is the key the click handlers look up.
		idDic[row.gameObject] = id;
		UIEventListener.Get(row.gameObject).onClick = click;
	}

	void onRoleClick(GameObject go)
	{
		mInfoModel.DoChangePicAsk(idDic[go]);
	}

	void onEquipClick(GameObject go)
	{
		mInfoModel.DoChangeEquipAsk(idDic[go]);
	}

	public override void OnHide()
	{
		idDic.Clear();
	}
}

/*
 * Store tab button whose title is set from the store type assigned to info_type. A type outside
 * the three cases keeps the previous title.
 */
using UnityEngine;

public class StoreTabItem : ToggleTab {
	public UILabel m_txt_title;
	
	private EStoreType m_info_type;
	public EStoreType info_type
	{
		get{return m_info_type;}
		set{
			
			m_info_type = value;
			switch(m_info_type)
			{
			case EStoreType.role:
				m_txt_title.text = Lang.Get ("tab_role_tip");
				break;
			case EStoreType.equip:
				m_txt_title.text = Lang.Get ("tab_pf_tip");
				break;
			case EStoreType.rmb:
				m_txt_title.text = Lang.Get ("get_rmb_tip");
				break;
			}
		}
	}
}

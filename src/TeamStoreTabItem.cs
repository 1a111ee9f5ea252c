/*
 * Store tab whose title label is set from its type; only ItemTypeRole sets a title, and other
 * values leave the label unchanged.
 */
using UnityEngine;


public class TeamStoreTabItem : ToggleTab
{
	public UILabel m_txt_title;
	
	private ETeamStoreIype m_info_type;
	
	public ETeamStoreIype info_type
	{
		get
		{
			return m_info_type;
		}

		set
		{
			m_info_type = value;
			switch (m_info_type)
			{
			case ETeamStoreIype.ItemTypeRole:
				m_txt_title.text=Lang.Get("tab_role_tip");
				break;
			}
		}
	}
}

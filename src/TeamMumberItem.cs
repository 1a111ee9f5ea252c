/*
 * Fills one member row from a TeamMumberVO, building localisation keys from the room type and
 * state numbers.
 */
using UnityEngine;

public class TeamMumberItem : MonoBehaviour
{
	public UILabel m_txt_captain;//是不是团长
	public UILabel m_txt_nick;//昵称
	public UILabel m_txt_lv;//等级
	public UILabel m_txt_room;//所在房间
	public UILabel m_txt_state;//状态
	public GameObject m_btn_out;
	
	private bool mIsShowOut;
	
	public bool isShowOut
	{
		get{ return mIsShowOut; }
		set{
			mIsShowOut = value;
			m_btn_out.SetActive(mIsShowOut);
		}
	}
	
	private TeamMumberVO mvo;
	
	public TeamMumberVO vo
	{
		get{ return mvo; }
		set{
			mvo = value;
			
			if(mvo.isCaptain)
			{
				m_txt_captain.text=Lang.Get("captain_tip");
			}else{
				m_txt_captain.text=string.Empty;
			}
			m_txt_nick.text=mvo.nick;
			m_txt_lv.text=Lang.Get("role_lv_tip",mvo.lv);
			// roomType -1 leaves the room blank; otherwise e.g. 3 looks up "room_tip_type3".
			if(mvo.roomType==-1)
			{
				m_txt_room.text=string.Empty;
			}else{
				m_txt_room.text=Lang.Get("room_tip_type"+mvo.roomType);
			}
			m_txt_state.text=Lang.Get("role_state_"+mvo.state);
			// Reapplies the kick-button visibility, so setting vo and isShowOut in either order
			// gives the same result.
			m_btn_out.SetActive(mIsShowOut);
		}
	}
}

/*
 * One row in the team list: shows rank, name, captain and fill count, and picks which of the apply
 * button, cancel button or state sprite to show from the team state and whether the player already
 * has a team.
 */
using UnityEngine;

public class TeamItem : MonoBehaviour
{
	public UILabel m_txt_rank;//排名
	public UILabel m_txt_teamName;//军团名称
	public UILabel m_txt_captainname;//团长
	public UILabel m_txt_num;//人数
	
	public UISprite m_s_state;
	public GameObject m_btn_apply;
	public GameObject m_btn_cancel;
	
	private bool mIsHasTeam;
	
	
	public bool isHasTeam
	{
		get{ return mIsHasTeam; }
		set{
			mIsHasTeam=value;
			m_btn_apply.SetActive(!mIsHasTeam);
			m_btn_cancel.SetActive(!mIsHasTeam);
			m_s_state.gameObject.SetActive(!mIsHasTeam);
		}
	}
	
	private TeamVO mvo;
	
	public TeamVO vo
	{
		get{ return mvo; }
		set{
			mvo = value;
			
			m_txt_rank.text=mvo.rank.ToString();
			m_txt_captainname.text=mvo.captainName.ToString();
			m_txt_teamName.text=mvo.teamName.ToString();
			m_txt_num.text=mvo.curnum+"/"+mvo.maxnum;
			
			m_btn_apply.SetActive(false);
			m_btn_cancel.SetActive(false);
			m_s_state.gameObject.SetActive(false);
			// A full team is forced to state 2 whatever state was sent, e.g. 20/20 members; this
			// writes back into the TeamVO the caller passed in.
			mvo.state=mvo.curnum==mvo.maxnum?2:mvo.state;
			// mIsHasTeam is read here, so isHasTeam must be set before vo; with a team, all three
			// controls stay hidden.
			if(mIsHasTeam)
			{
				m_btn_apply.SetActive(!mIsHasTeam);
				m_btn_cancel.SetActive(!mIsHasTeam);
				m_s_state.gameObject.SetActive(!mIsHasTeam);
			}else{
				switch(mvo.state)
				{
				case 0:
					m_btn_apply.SetActive(true);
					break;
				case 1:
					m_btn_cancel.SetActive(true);
					break;
				case 2:
					// With state 2 the sprite name comes out as "rank_2".
					m_s_state.spriteName="rank_"+mvo.state;
					m_s_state.gameObject.SetActive(true);
					break;
				}
			}
		}
	}
}

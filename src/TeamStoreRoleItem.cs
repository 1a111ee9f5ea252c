/*
 * Renders one avatar offer in the team store: picture, duration, days already owned, and price
 * with its currency icon.
 */
using UnityEngine;

public class TeamStoreRoleItem : MonoBehaviour
{
	public UnityEngine.GameObject m_btn_buy;
	public UILabel m_txt_name;//套装名称
	public UILabel m_txt_day;//赠送天数
	public UILabel m_txt_last_day;//剩余天数
	public UILabel m_txt_cost;//消耗钱
	public UISprite m_s_icon;//货币图标
	public UITexture m_t_pic;
	
	private TeamStoreRoleVO mvo;
	
	public TeamStoreRoleVO vo
	{
		get{ return mvo; }
		set{
			mvo=value;
			// The picture loads asynchronously and becomes visible only when this callback runs.
			Common.res.GetHeadIconPicId(mvo.avatar.local.picId,(UnityEngine.Object asset) =>{
				m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
				m_t_pic.gameObject.SetActive(true);
			});
			m_btn_buy.SetActive(true);
			m_txt_name.text=mvo.avatar.local.name;
			// time -1 marks a permanent offer; only in this case is the buy button's enabled state
			// set, disabling it when isGet is true.
			if (mvo.local.time == -1)
			{
				m_txt_day.text="+" + Lang.Get("txt_day_forever");	
				if (mvo.avatar.isGet)
				{
					m_btn_buy.GetComponent<UIButton>().isEnabled=false;
				}else {
					m_btn_buy.GetComponent<UIButton>().isEnabled=true;	
				}
			}else{
				m_txt_day.text=mvo.local.time+Lang.Get("txt_day");
			}
			
			// lastDay -1 shows the permanent text, 0 hides the label, and any other value shows
			// the count, e.g. 5 owned days.
			if(mvo.avatar.lastDay==-1)
			{
				m_txt_last_day.text = Lang.Get("txt_day_already_forever");
			}else if(mvo.avatar.lastDay==0){
				m_txt_last_day.gameObject.SetActive(false);
			}else{
				m_txt_last_day.gameObject.SetActive(true);
				m_txt_last_day.text=Lang.Get("txt_day_already_have",mvo.avatar.lastDay);
			}
			if(mvo.local.type==0)
			{
				m_txt_cost.text=mvo.local.price.ToString();
				m_s_icon.spriteName="zuans";
			}else if(mvo.local.type==1)
			{
				m_txt_cost.text=mvo.local.price.ToString();
				m_s_icon.spriteName="jinb";
			}
			m_s_icon.MakePixelPerfect();
			// Set after MakePixelPerfect, which resizes the sprite, so the 0.7 shrink is not
			// undone.
			m_s_icon.transform.localScale=new Vector3(0.7f,0.7f,1);
		}
	}
}

/*
 * Row of the role store list that fills itself from an AvatarVO whenever vo is assigned.
 * Reassigning vo after a purchase redraws the row.
 */
using UnityEngine;

public class StoreRoleItem : MonoBehaviour {
	public GameObject m_btn_buy;
	public UILabel m_txt_name;
	public UITexture m_t_pic;
	public UILabel m_txt_day;
	
	public UILabel m_txt_last_day;
	
	public UILabel m_txt_cost;
	public UISprite m_s_icon;
	public UILabel m_txt_getlv;
	
	private AvatarVO mvo;
	public AvatarVO vo
	{
		get{return mvo;}
		set{
			mvo = value;
			Common.res.GetHeadIconPicId(mvo.local.picId, (Object asset) =>{
				this.m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
				this.m_t_pic.gameObject.SetActive(true);			
			});
			m_txt_name.text = mvo.local.name;
			
			m_btn_buy.SetActive(true);
			
			// The buy button stays visible but is disabled once the avatar is owned.
			if(mvo.isGet)
			{
				m_btn_buy.GetComponent<UIButton>().isEnabled = false;
			}
			else
			{
				m_btn_buy.GetComponent<UIButton>().isEnabled = true;
			}

			// A lastDay of -1 shows the forever text and 0 hides the label. Any other value, such
			// as 3, is shown as days already held.
			if(mvo.lastDay == -1)
			{
				m_txt_last_day.gameObject.SetActive(true);
				m_txt_last_day.text = Lang.Get("txt_day_already_forever");
			}
			else if(mvo.lastDay == 0){
				m_txt_last_day.gameObject.SetActive(false);
			}
			else
			{
				m_txt_last_day.gameObject.SetActive(true);
				m_txt_last_day.text = Lang.Get("txt_day_already_have",mvo.lastDay);
			}
			m_txt_getlv.text = string.Empty;
			
			// costType 0 uses the zuans icon and 1 the jinb icon. Both read the same cost field.
			if(mvo.local.costType == 0)
			{
				m_txt_cost.text = mvo.local.cost.ToString();
				m_s_icon.spriteName = "zuans";
			}
			else if(mvo.local.costType == 1)
			{
				m_txt_cost.text = mvo.local.cost.ToString();
				m_s_icon.spriteName = "jinb";
			}
			m_s_icon.MakePixelPerfect();
			m_s_icon.transform.localScale = new Vector3(0.7f,0.7f,1.0f);
			
		}
	}
}

/*
 * Row of the equipment store list that fills its labels, picture and price from a StoreEquipVO
 * whenever vo is assigned. Assigning vo again, as the store window does after a purchase, redraws
 * the whole row.
 */
using UnityEngine;

public class StoreEquipItem : MonoBehaviour {
	public GameObject m_btn_buy;
	public UILabel m_txt_name;
	public UITexture m_t_pic;
	public UILabel m_txt_desc;
	public UILabel m_txt_day;
	public UILabel m_txt_getlv;
	public UILabel m_txt_last_day;
	
	public UILabel m_txt_cost;
	public UISprite m_s_icon;
	
	private StoreEquipVO mvo;
	public StoreEquipVO vo
	{
		get{return mvo;}
		set
		{
			mvo = value;
			// The picture loads through a callback and is shown only once the asset arrives.
			Common.res.GetEquipPicUIId(mvo.equipVO.localVO.picId, (Object asset) =>{
				this.m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
				this.m_t_pic.gameObject.SetActive(true);			
			});
			
			m_txt_name.text = mvo.equipVO.localVO.name;
			m_txt_day.text = "+" + mvo.local.num + Lang.Get("txt_count");
			m_txt_desc.text = mvo.equipVO.localVO.desc;
			
			m_txt_last_day.text = string.Empty;
			// A remaining count is shown only for owned equipment, and a lastCount of -1 shows the
			// forever text instead.
			if(mvo.equipVO.isGet)
			{
				if(mvo.equipVO.lastCount != -1)
				{
					m_txt_last_day.text = Lang.Get("txt_left_count",mvo.equipVO.lastCount);
				}
				else
				{
					m_txt_last_day.text = Lang.Get("txt_day_forever");
				}
			}

			if(mvo.local.type == 0)
			{
				m_txt_cost.text = mvo.local.costRMB.ToString();
			}
			else if(mvo.local.type == 1) 
			{
				m_txt_cost.text = mvo.local.costCoin.ToString();
			}
			
			// Type 0 prices in rmb with the zuans icon and type 1 in coin with jinb. Type -1 hides
			// the buy button and shows the getLV requirement.
			if(mvo.local.type == -1)
			{
				m_btn_buy.SetActive(false);
				m_txt_getlv.text = Lang.Get("euqip_get_way_1",mvo.local.getLV);
			}
			else
			{
				m_txt_getlv.text = string.Empty;
				m_btn_buy.SetActive(true);
				
				if(mvo.local.type == 0)
				{
					m_s_icon.spriteName = "zuans";
				}
				else if(mvo.local.type == 1)
				{
					m_s_icon.spriteName = "jinb";
				}
				m_s_icon.MakePixelPerfect();
				m_s_icon.transform.localScale = new Vector3(0.7f,0.7f,1.0f);
			}	
		}
	}
}

/*
 * Shop row filled through the vo setter with a product's title, description, price and icon.
 */
using UnityEngine;

public class PaymentItem : MonoBehaviour {
	#region Inspector属性
	public UILabel m_txt_name;
	public UILabel m_txt_info;
	public UILabel m_txt_cost;
	public UISprite m_s_icon;
	public GameObject m_btn_buy;
	#endregion

	private ProductionVO mvo;


	public ProductionVO vo{
		get{return mvo;}
		set{
			mvo = value;
			
			m_txt_name.text = mvo.title;
			m_txt_info.text = mvo.desc;
			m_txt_cost.text = "¥"+mvo.rmb;
			m_s_icon.spriteName = "SC_zs_"+ mvo.picId;
			m_s_icon.MakePixelPerfect();

			// The buy button is hidden only when Alipay, iOS IAP and WP IAP are all switched off.
			if( !Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP ){
				m_btn_buy.SetActive(false);
			}else{
				m_btn_buy.SetActive(true);
			}
		}
	}

}

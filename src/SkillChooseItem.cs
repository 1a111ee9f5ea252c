/*
 * Draws one choosable skill slot from an EquipVO: an icon loaded asynchronously by picId, a
 * selection marker, and a remaining-count label.
 */
using UnityEngine;

public class SkillChooseItem : MonoBehaviour
{
	public UITexture m_t_pic;
	public GameObject m_s_isselect;
	public UILabel m_txt_count;

	private bool mIsSelect;

	public bool isSelect
	{
		set
		{
			mIsSelect = value;
			m_s_isselect.SetActive(mIsSelect);
		}
		get
		{
			return mIsSelect;
		}
	}
	
	private EquipVO mvo;
	
	public EquipVO vo
	{
		set
		{
			mvo = value;
			// The texture arrives in a callback, so the picture is shown only after it loads.
			Common.res.GetEquipPicUIId(mvo.localVO.picId,(asset)=>
			                           {
				m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
				m_t_pic.gameObject.SetActive(true);
			});

			m_s_isselect.SetActive(mIsSelect);
			// A lastCount of -1 shows the permanent text instead of a count.
			if (mvo.lastCount != -1)
			{
				m_txt_count.text = Lang.Get("txt_left_count",mvo.lastCount);
			}
			else
			{
				m_txt_count.text = Lang.Get("txt_day_forever");
			}
		}
		get
		{
			return mvo;
		}
	}

}

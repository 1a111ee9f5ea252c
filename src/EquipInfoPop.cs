using UnityEngine;

/// <summary>
/// Shows the name, description and picture of the equip (EquipVO) passed in as show data.
/// </summary>
public class EquipInfoPop : GWindow {
	public UILabel m_txt_name;
	public UILabel m_txt_desc;
	public UITexture m_t_pic;
	public GameObject m_btn_close;

	void Awake(){
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnShow (object data = null)
	{
		EquipVO vo = data as EquipVO;
		m_txt_name.text = vo.localVO.name;
		m_txt_desc.text = vo.localVO.desc;
		Common.res.GetEquipPicUIId(vo.localVO.picId, (Object asset) => {
			m_t_pic.mainTexture = asset as Texture;
		});
	}
}

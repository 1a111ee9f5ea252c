/*
 * List row that shows one message's shortened text, its time and a new marker, all filled through
 * the msgVO setter.
 */
using UnityEngine;

public class MsgItem : MonoBehaviour {
	#region Inspector属性
	public UILabel m_txt_time;
	public UILabel m_txt_info;
	public GameObject m_s_isnew;
	public GameObject m_btn_del;
	#endregion

	private MsgVO mMsgVO;

	public MsgVO msgVO{
		get{return mMsgVO;}
		set{
			mMsgVO = value;

			// Text longer than 11 characters is cut: a 15-character message shows its first 11
			// characters plus "...".
			if( msgVO.info.Length > 11 ){
				m_txt_info.text = msgVO.info.Substring(0,11)+"...";
			}else{
				m_txt_info.text = msgVO.info;
			}

			System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
			m_txt_time.text = MyTools.ConvertIntToDatetime(msgVO.msgtime).ToString("HH:mm",provider);

			setIsNew();
		}
	}

	public void setIsNew(){
		m_s_isnew.SetActive(mMsgVO.isNew);
	}

}

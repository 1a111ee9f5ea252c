/*
 * Row view for one mail in the list. Assigning vo redraws every widget from the MailVO, and
 * isShowDel toggles only the delete-select button.
 */
using UnityEngine;
using System.Globalization;
public class MailItem : MonoBehaviour
{
    public UILabel m_txt_title;
    public UILabel m_txt_time;
    public UISprite m_s_state;
    public GameObject m_go_fujin;
    public GameObject m_btn_select;
    public GameObject m_s_select;
    public GameObject m_s_isget;

    MailVO mvo;
    bool mIsShowDel;

    #region public function
    public MailVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            m_txt_title.text = mvo.title;
            m_txt_time.text = MyTools.ConvertIntToDatetime(mvo.time).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            // The state value picks the sprite by name, e.g. state 1 gives mail_state_1, and
            // MakePixelPerfect then resizes the widget to that sprite.
            m_s_state.spriteName = "mail_state_" + mvo.state;
            m_s_state.MakePixelPerfect();
            m_go_fujin.SetActive(mvo.has_attachment);
            // The claimed mark can show only for mails that have attachments.
            if (mvo.has_attachment)
            {
                m_s_isget.SetActive(mvo.isGet);
            }
            else
            {
                m_s_isget.SetActive(false);
            }
            
            m_btn_select.SetActive(mIsShowDel);
            m_s_select.SetActive(mvo.isDelSelect);
        }
    }

    public bool isShowDel
    {
        get
        {
            return mIsShowDel;
        }
        set
        {
            mIsShowDel = value;
            m_btn_select.SetActive(mIsShowDel);
        }
    }

    #endregion

}

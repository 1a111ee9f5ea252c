/*
 * Tab whose title label follows the assigned mail type.
 */
using UnityEngine;

public class MailTabItem : ToggleTab {

    private EMailType m_mail_type;
    public UILabel m_txt_title;

    public MailTabItem()
    {
        
    }


    public EMailType mail_type
    {
        get { return m_mail_type; }
        set
        {
            m_mail_type = value;

            // Only E_MY_MAIL sets a title; any other type leaves the label text unchanged.
            switch (m_mail_type)
            {
                case EMailType.E_MY_MAIL:
                    m_txt_title.text = Lang.Get("m_mail_tip");
                    break;
            }
        }
    }
}

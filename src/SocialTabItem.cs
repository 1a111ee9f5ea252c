/*
 * Tab button in the social window; its title, background sprite and mirroring follow its
 * ESocialType.
 */
using UnityEngine;

public class SocialTabItem : ToggleTab
{
    public UILabel m_txt_title;
    public UISprite m_s_bg;
    private ESocialType m_social_type;

    public ESocialType social_type
    {
        get { return m_social_type; }
        // Season and record mirror the background with an x scale of −1, while info and photo keep
        // a scale of 1. Any type not listed leaves the label and sprite as they were.
        set
        {
            m_social_type = value;
            switch (m_social_type)
            {
                case ESocialType.info:
                    m_txt_title.text = Lang.Get("m_social_info_tip");
                    m_s_bg.spriteName = "info_hengbiao1";
                    m_s_bg.transform.localScale = new Vector3(1, 1, 1);
                    break;
                case ESocialType.photo:
                    m_txt_title.text = Lang.Get("m_social_photo_tip");
                    m_s_bg.spriteName = "info_hengbiao2";
                    m_s_bg.transform.localScale = new Vector3(1, 1, 1);
                    break;
                case ESocialType.season:
                    m_txt_title.text = Lang.Get("m_social_season_tip");
                    m_s_bg.spriteName = "info_hengbiao1";
                    m_s_bg.transform.localScale = new Vector3(-1, 1, 1);
                    break;
                case ESocialType.record:
                    m_txt_title.text = Lang.Get("m_social_record_tip");
                    m_s_bg.spriteName = "info_hengbiao1";
                    m_s_bg.transform.localScale = new Vector3(-1, 1, 1);
                    break;
            }
        }
    }
}

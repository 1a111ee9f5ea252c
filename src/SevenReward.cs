/*
 * Draws one reward cell from a RewardDropVO. The type chooses between a texture loaded by callback
 * and a fixed sprite, along with the name and frame sprite, and the count is shown as "x" plus
 * num. Setting null clears the texture and both labels.
 */
using UnityEngine;

public class SevenReward : MonoBehaviour {

    public UILabel m_txt_num;
    public UITexture m_t_icon;
    public UISprite m_s_icon;
    public UILabel m_txt_name;
    public GameObject m_go_first;
    public UISprite m_s_k;

    private RewardDropVO mvo;

    public RewardDropVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            // Null clears only the texture and labels; the first marker, sprite and frame keep
            // their last state.
            if(mvo==null)
            {
                m_t_icon.mainTexture = null;
                m_txt_num.text = string.Empty;
                m_txt_name.text = string.Empty;
                return;
            }

            m_go_first.SetActive(mvo.isFirst);

            // Both icons are hidden first, and each type shows just one of them. Texture icons
            // appear only when their loader callback runs.
            m_t_icon.gameObject.SetActive(false);
            m_s_icon.gameObject.SetActive(false);
            if (mvo.type==0)
            {
                BallSaticVO tmpStaticVO = StaticDataModel.mStaticBallDic[mvo.id];
                Common.res.GetHeadIconPicId(tmpStaticVO.picId, asset =>
                {
                    // Assigns the loaded asset as the texture and only then activates the icon.
                    m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_icon.gameObject.SetActive(true);
                });
                m_txt_name.text = tmpStaticVO.name;
                if(m_s_k!=null)
                {
                    // m_s_k is optional. The frame name is built from maxStar, so 4 gives "k_4".
                    m_s_k.spriteName = "k_" + tmpStaticVO.maxStar;
                }
            }
            else if (mvo.type == 1)
            {
                ItemStaticVO tmpStaticVO = StaticDataModel.mStaticItemDic[mvo.id];
                Common.res.GetItemId(tmpStaticVO.icon, asset =>
                 {
                     m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
                     m_t_icon.gameObject.SetActive(true);
                 });
                m_txt_name.text = tmpStaticVO.name;
                if (m_s_k != null)
                {
                    // Item frames use quality instead, so quality 2 gives "k_2".
                    m_s_k.spriteName = "k_" + tmpStaticVO.quality;
                }
            }
            else if (mvo.type == 2)
            {
                m_s_icon.spriteName = "jinb";
                // MakePixelPerfect sizes the sprite to its source, and the scale set after it
                // enlarges it to 1.5.
                m_s_icon.MakePixelPerfect();
                m_s_icon.gameObject.SetActive(true);
                m_txt_name.text = Lang.Get("m_coin_tip");
                if (m_s_k != null)
                {
                    m_s_k.spriteName = "k_3";
                }
                m_s_icon.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            }
            else if (mvo.type == 3)
            {
                m_s_icon.spriteName = "zuans";
                m_s_icon.MakePixelPerfect();
                m_s_icon.gameObject.SetActive(true);
                m_txt_name.text = Lang.Get("m_zuans_tip");
                if (m_s_k != null)
                {
                    m_s_k.spriteName = "k_3";
                }
                m_s_icon.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

            }
            else if (mvo.type == 4)
            {
                m_s_icon.spriteName = "chest_1";
                m_s_icon.MakePixelPerfect();
                // This sprite is scaled down to 0.5 rather than up.
                m_s_icon.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
                m_s_icon.gameObject.SetActive(true);
                m_txt_name.text = Lang.Get("m_mohe_tip");
                if (m_s_k != null)
                {
                    m_s_k.spriteName = "k_3";
                }

            }
            else if (mvo.type == 5)
            {
                m_s_icon.spriteName = "xin";
                m_s_icon.MakePixelPerfect();
                m_s_icon.gameObject.SetActive(true);
                m_txt_name.text = Lang.Get("m_tili_tip");
                if (m_s_k != null)
                {
                    m_s_k.spriteName = "k_3";
                }
                m_s_icon.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

            }
            else if (mvo.type == 6)
            {
                // Type 6 is looked up in the equip table and uses a fixed "k_3" frame.
                EquipStaticVO tmpStaticVO = StaticDataModel.mStaticEquipDic[mvo.id];
                Common.res.GetEquipPicUIId(tmpStaticVO.picId, asset =>
                {
                    m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_icon.gameObject.SetActive(true);
                });
                m_txt_name.text = tmpStaticVO.name;
                if (m_s_k != null)
                {
                    m_s_k.spriteName = "k_3";
                }
            }
            // Runs for every non-null type, including unknown ones whose icons stay hidden; num 3
            // shows "x3".
            m_txt_num.text = "x" + mvo.num;
        }
    }

   
}

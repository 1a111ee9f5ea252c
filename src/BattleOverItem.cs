/*
 * Shows one row of the end-of-battle results. Assigning vo copies a BattleOverVO into the row's
 * labels and picks the rank and background sprites. It also shows either a custom avatar
 * downloaded by id or a built-in head icon loaded by picId.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;

public class BattleOverItem : MonoBehaviour
{
    public UILabel m_txt_rank;
    public UILabel m_txt_nick;
    public UILabel m_txt_score;
    public UILabel m_txt_kill;
    public UILabel m_txt_exp;
    public UILabel m_txt_coin;
    public UITexture m_t_avatar;
    public UISprite m_s_rank_bg;
    public UISprite m_s_sex;
    public UISprite m_s_bg;

    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar_diy;

    private BattleOverVO mvo;
    public BattleOverVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            // Ranks 3 and below get a sprite named from the number and an empty label, so rank 2
            // uses "rank_2". Higher ranks share the "four" sprite and print the number, so rank 7
            // shows "7".
            if (mvo.rank <= 3)
            {
                m_s_rank_bg.spriteName = "rank_" + mvo.rank;
                m_txt_rank.text = string.Empty;
            }
            else
            {
                m_s_rank_bg.spriteName = "four";
                m_txt_rank.text = mvo.rank.ToString();
            }
            // The sex and background sprites are null-checked, so a prefab may leave them
            // unassigned.
            if (m_s_sex != null)
            {
                m_s_sex.spriteName = "sex_" + mvo.sex;
            }

            m_s_rank_bg.MakePixelPerfect();
            m_txt_nick.text = mvo.nick.ToString();
            m_txt_score.text = mvo.score.ToString();
            m_txt_kill.text = mvo.killnum.ToString();
            m_txt_exp.text = mvo.exp.ToString();
            m_txt_coin.text = mvo.coin.ToString();
            // A non-empty custom picture id shows the custom avatar object and hides the built-in
            // one; its texture is filled in when the download completes.
            if(mvo.diyPicId != string.Empty)
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 100);
            }
            else
            {
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);
                // The built-in head icon becomes visible only once this load callback runs.
                Common.res.GetHeadIconPicId(mvo.picId, (asset) =>
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }
            

            if (m_s_bg != null)
            {
                if (mvo.bgId == 1)
                {
                    m_s_bg.spriteName = "jn k";
                }
                else
                {
                    m_s_bg.spriteName = "baidi";
                }
            }
        }
    }
}

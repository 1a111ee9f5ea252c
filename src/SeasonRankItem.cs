/*
 * One row of the season ranking list. Assigning vo fills in the nickname, sex icon, tier title and
 * icon, points and rank badge. It shows either the role's uploaded photo or its system head icon.
 */
using UnityEngine;

public class SeasonRankItem : MonoBehaviour
{
    public UILabel m_txt_name;
    public UILabel m_txt_rank;
    public UILabel m_txt_jifen;
    public UILabel m_txt_title;
    public GameObject m_go_chenghao;
    public UISprite m_s_rank_bg;
    public UITexture m_t_avatar;
    public UISprite m_s_sex;

    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar_diy;
    private SeasonRankVO mvo;
    public SeasonRankVO vo
    {
        get { return mvo; }
        set
        {
            mvo = value;
            m_txt_name.text = mvo.nick.ToString();
            // The sex sprite is optional; rows without it skip this step.
            if (m_s_sex != null)
            {
                m_s_sex.spriteName = "sex_" + mvo.sex;
            }

            MyTools.DestroyChildren(m_go_chenghao);
            
            Common.res.GetSeasonId(vo.localvo.icon,
                new AssetsManager.OnResLoaded((asset) =>
                {
                    GameObject childGo = asset as GameObject;
                    Common.res.AddChildNotWindows(m_go_chenghao, childGo);
                })
            );
            // A negative rank hides both the badge and the number.
            if (mvo.rank < 0)
            {
                m_s_rank_bg.gameObject.SetActive(false);
                m_txt_rank.gameObject.SetActive(false);
            }
            else
            {
                m_s_rank_bg.gameObject.SetActive(true);
                m_txt_rank.gameObject.SetActive(true);
                // Ranks up to 3 use the sprite "rank_" plus the rank with no text. Higher ranks
                // use the sprite "four" with the number, so rank 12 shows "12".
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
            }
            // Resizes the badge to the size of its new sprite.
            m_s_rank_bg.MakePixelPerfect();
            m_txt_jifen.text = "x" + mvo.jifen.ToString();
            m_txt_title.text = mvo.localvo.rank;
            // A non-empty diyPicId downloads the uploaded photo at size 100 into the custom
            // avatar. Otherwise the system head icon is loaded by picId.
            if (mvo.diyPicId != string.Empty)
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 100);
            }
            else
            {
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);
                Common.res.GetHeadIconPicId(mvo.picId,
                    new AssetsManager.OnResLoaded((asset) =>
                        {
                            m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                            m_t_avatar.gameObject.SetActive(true);
                        }
                    )
                );
            }
        }
    }

}

/*
 * Fills one leaderboard row from a GameRecordVO: assigning vo sets the sex sprite, weight and kill
 * labels, picks a rank badge, and chooses between a custom and a built-in avatar.
 */
using UnityEngine;

public class GameRecordItem : MonoBehaviour
{
    public UILabel m_txt_rank;
    public UISprite m_s_rank_bg;
    public UITexture m_t_avatar;
    public UISprite m_s_sex;
    public UILabel m_txt_count;
    public UILabel m_txt_kill;

    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar_diy;

    private GameRecordVO mvo;
    public GameRecordVO vo
    {
        get { return mvo; }
        set
        {
            mvo = value;
            m_txt_rank.text = mvo.nickname.ToString();

            m_s_sex.spriteName = "sex_" + mvo.sex;
            m_txt_count.text = mvo.weight.ToString();
            m_txt_kill.text = mvo.kill.ToString();
            // Ranks up to 3 get their own badge sprite and no number, so rank 2 shows "rank_2"
            // with an empty label, while rank 7 shows "four" with "7".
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
            m_s_rank_bg.MakePixelPerfect();//图片显示原始大小

            // A non-empty diyPicId shows the custom avatar branch and downloads into it; otherwise
            // the built-in branch is used.
            if (mvo.diyPicId!="")
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 100);
            }
            else
            {
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);
            // The texture is assigned only when this callback runs.
            Common.res.GetHeadIconPicId(mvo.picId, delegate(Object asset)
            {
                m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_avatar.gameObject.SetActive(true);
            });
            }

            

        }
    }
    
}

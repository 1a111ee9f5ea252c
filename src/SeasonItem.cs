/*
 * Fills one season record row when vo is assigned: the title with the season count, the points,
 * the tier title text, the ranked or unranked marker, and the tier icon, which loads
 * asynchronously.
 */
using UnityEngine;

public class SeasonItem : MonoBehaviour
{
    public UILabel m_txt_title;
    public UILabel m_txt_chenghao;
    public UILabel m_txt_jifen;
    public UILabel m_txt_rank;
    public GameObject m_go_rank;
    public GameObject m_go_no_rank;
    public GameObject m_go_chenghao;
    public SeasonVO mvo;
    public SeasonVO vo
    {
        get { return mvo; }
        set
        {
            mvo = value;
            // A rank of -1 shows the unranked marker and empties the rank text.
            if (mvo.rank == -1)
            {
                m_go_rank.SetActive(false);
                m_go_no_rank.SetActive(true);
                m_txt_rank.text = string.Empty;
            }
            else
            {
                m_go_rank.SetActive(true);
                m_go_no_rank.SetActive(false);
                m_txt_rank.text = Lang.Get("m_txt_rank_tip", mvo.rank);
            }
            // The old icon is removed before the load, so assigning vo again does not leave two
            // icons; the new one is added whenever the asset arrives.
            MyTools.DestroyChildren(m_go_chenghao);
            Common.res.GetSeasonId(vo.localvo.icon,
                new AssetsManager.OnResLoaded((asset) =>
                {
                    GameObject childGo = asset as GameObject;
                    Common.res.AddChildNotWindows(m_go_chenghao, childGo);
                })
            );
            m_txt_jifen.text = mvo.jifen.ToString();
            m_txt_chenghao.text = mvo.localvo.rank;
            m_txt_title.text = Lang.Get("m_season_count_tip", mvo.seasoncount);
        }
    }
}

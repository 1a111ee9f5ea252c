/*
 * Ranking row filled through the vo setter. It shows the name, room and sex sprites, a state
 * label, a rank badge and a count prefixed by rank type. The avatar is either a downloaded custom
 * image or a built-in head icon.
 */
using UnityEngine;

public class RankItem : MonoBehaviour {
	#region Inspector属性
	public UILabel m_txt_name;
	public UISprite m_s_room;
	public UILabel m_txt_rank;
	public UILabel m_txt_count;
	public UILabel m_txt_state;
	public UISprite m_s_rank_bg;
	public UITexture m_t_avatar;

	public UISprite m_s_sex;
	
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;
	#endregion
	
	private RankVO mvo;
	
	public RankVO vo{
		get{return mvo;}
		set{
			mvo = value;
			m_txt_name.text = mvo.nick.ToString();
			m_s_room.spriteName = "MS_"+mvo.roomType;
			m_s_sex.spriteName = "sex_"+mvo.sex;
			
			string stateStr = Lang.Get("role_state_"+mvo.state);

			// Players in a RoomType.NEW_6 room show the role_state_2 text whatever their own state
			// is.
			if( mvo.roomType == RoomType.NEW_6 ){
				stateStr = Lang.Get("role_state_2");
			}

			m_txt_state.text = stateStr;
			// Ranks 1 to 3 use their own badge sprite with no number. Rank 7, for example, uses
			// the "four" sprite and shows "7".
			if( mvo.rank <= 3 ){
				m_s_rank_bg.spriteName = "rank_"+mvo.rank;
				m_txt_rank.text = string.Empty;
			}else{
				m_s_rank_bg.spriteName = "four";
				m_txt_rank.text = mvo.rank.ToString();
			}
			m_s_rank_bg.MakePixelPerfect();
			// A rank type that matches no case keeps whatever count text the label already had.
			switch(mvo.ranktype){
			case RankVO.RANK_LV:
				m_txt_count.text = Lang.Get("txt_lv_tip")+mvo.count;
				break;
			case RankVO.RANK_WIN_RATE:
				m_txt_count.text = Lang.Get("txt_achievement_tip")+mvo.count;
				break;
			case RankVO.RANK_KILL:
				m_txt_count.text = Lang.Get("txt_kill_tip")+mvo.count;
				break;
			case RankVO.RANK_WEIGHT:
				m_txt_count.text = Lang.Get("txt_weight_tip")+MyTools.WeightFormat(mvo.count);
				break;
			case RankVO.RANK_WIN:
				m_txt_count.text = Lang.Get("txt_win_tip")+mvo.count;
				break;
			}

			// A non-empty diyPicId is downloaded into the custom avatar using the RANK cache.
			// Otherwise the system head icon for picId is shown.
			if( mvo.diyPicId != string.Empty ){
				m_go_diy.SetActive(true);
				m_go_sys.SetActive(false);
				Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar_diy,RES_CACHE_ENUM.RANK);
			}else{
				m_go_diy.SetActive(false);
				m_go_sys.SetActive(true);
				Common.res.GetHeadIconPicId(mvo.picId,delegate(Object asset) {
					m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_avatar.gameObject.SetActive(true);
				});


			}
		}
	}
}

/*
 * Setting vo first blanks the texture, sprite, name and count, then fills them by reward type.
 * Types 0, 1 and 6 take the name from a static table row and load the icon texture through a
 * callback. Types 2 to 5 index the two fixed arrays. Any other type shows only the count.
 */
using UnityEngine;

/// <summary>
/// One reward (RewardDropVO) of a list or pop: icon, name and count by reward type; a null vo clears it.
/// </summary>
public class ItemReward : MonoBehaviour {
	public UITexture m_t_icon;
	public UISprite m_s_icon;
	public UILabel m_txt_name;
	public UILabel m_txt_num;

	// Types 2-5: coins, gems, chest, energy.
	static readonly string[] sprites = { "jinb", "zuans", "chest_1", "xin" };
	static readonly string[] names = { "m_coin_tip", "m_zuans_tip", "m_mohe_tip", "m_tili_tip" };

	private RewardDropVO mvo;

	public RewardDropVO vo {
		get { return mvo; }
		set {
			mvo = value;
			m_t_icon.mainTexture = null;
			m_s_icon.spriteName = string.Empty;
			m_txt_name.text = m_txt_num.text = string.Empty;
			if (mvo == null)
				return;
			showType(mvo);
			m_txt_num.text = "x" + mvo.num;
		}
	}

	void showType(RewardDropVO v) {
		// Applies the texture only while vo is still v, so a load that finishes after vo has
		// changed is dropped.
		AssetsManager.OnResLoaded show = asset => { if (mvo == v) m_t_icon.mainTexture = asset as Texture; };
		if (v.type == 0) {
			BallSaticVO b = StaticDataModel.mStaticBallDic[v.id];
			m_txt_name.text = b.name;
			Common.res.GetHeadIconPicId(b.picId, show);
		} else if (v.type == 1) {
			ItemStaticVO c = StaticDataModel.mStaticItemDic[v.id];
			m_txt_name.text = c.name;
			Common.res.GetItemId(c.icon, show);
		} else if (v.type == 6) {
			EquipStaticVO e = StaticDataModel.mStaticEquipDic[v.id];
			m_txt_name.text = e.name;
			Common.res.GetEquipPicUIId(e.picId, show);
		} else if (v.type >= 2 && v.type <= 5) {
			// Type 3 gives index 1, which is sprite zuans and key m_zuans_tip.
			m_s_icon.spriteName = sprites[v.type - 2];
			m_txt_name.text = Lang.Get(names[v.type - 2]);
		}
	}
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A player's ball on the stage: the owner's look and name, eased toward the latest server position
/// and radius, the range circle and the skill effect; tweens to its eater before a callback.
/// </summary>
public class SporeItem : MonoBehaviour
{
	public GameObject m_scale_layer;
	public SpriteRenderer s_avatar;
	public UILabel m_txt_name;
	public GameObject m_go_circle;
	public UISprite m_s_skill;

	/// <summary>
	/// Looks shared by all balls, by picture id; the stage clears them with the pools.
	/// </summary>
	public static Dictionary<int, Sprite> roleSpriteTempDic = new Dictionary<int, Sprite>();
	public static Dictionary<int, SkeletonDataAsset> skeTempDic = new Dictionary<int, SkeletonDataAsset>();

	public int z_deep_Id;

	private SporeMoveVO mvo;
	private float targetScale;
	private Vector3 nextVector = Vector3.zero;
	private float skillEndTick;
	private bool isNeedToPos;
	private float startTick;
	private Vector2 tweenPos = Vector2.zero;
	private GameViewWinMediator.OnTweenSporeCallBack callback;

	public SporeMoveVO vo
	{
		get { return mvo; }
		set
		{
			mvo = value;
			// The look is one unit wide, so the scale layer is the diameter.
			targetScale = mvo.r * 2f;
		}
	}

	public void setNextVector(Vector3 mNextVector)
	{
		nextVector = mNextVector;
	}

	public void setInfo(PlayerVO player)
	{
		m_txt_name.text = player.nick;
		setLook(player.avatarId);
		setCircle(Common.isShowBattleCircle == 1);
	}

	/// <summary>
	/// A ball whose owner is not known yet: default look, no name.
	/// </summary>
	public void setInfoErr()
	{
		m_txt_name.text = string.Empty;
		setLook(-1);
		setCircle(Common.isShowBattleCircle == 1);
	}

	private void setLook(int picId)
	{
		if (roleSpriteTempDic.ContainsKey(picId)) {
			s_avatar.sprite = roleSpriteTempDic[picId];
			return;
		}
		Common.res.GetHeadPicId(picId, (asset) => {
			Texture2D tex = (Texture2D)asset;
			Sprite sp = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f), tex.width);
			roleSpriteTempDic[picId] = sp;
			s_avatar.sprite = sp;
		});
	}

	public void setCircle(bool isShow)
	{
		m_go_circle.SetActive(isShow);
	}

	/// <summary>
	/// Shows the skill effect; each frame that reports the skill keeps it for one more second.
	/// </summary>
	public void setSkill(SkillInfoVO svo)
	{
		m_s_skill.spriteName = "skill_" + svo.skillId;
		m_s_skill.gameObject.SetActive(true);
		skillEndTick = Time.realtimeSinceStartup + 1f;
	}

	void Update()
	{
		if (m_s_skill.gameObject.activeSelf && Time.realtimeSinceStartup > skillEndTick) {
			m_s_skill.gameObject.SetActive(false);
		}
		if (isNeedToPos) {
			tweenToTargetUpdate();
		} else if (mvo != null) {
			transform.localPosition = Vector3.Lerp(transform.localPosition, nextVector, Time.deltaTime * 7f);
			float x2 = m_scale_layer.transform.localScale.x;
			float x1 = x2 + (targetScale - x2) * 0.1f;
			m_scale_layer.transform.localScale = new Vector3(x1, x1, x1);
		}
	}

	public void tweenToTarget(Vector2 toPos, GameViewWinMediator.OnTweenSporeCallBack call)
	{
		isNeedToPos = true;
		startTick = Time.realtimeSinceStartup;
		tweenPos = toPos;
		callback = call;
	}

	private void tweenToTargetUpdate()
	{
		// Same 0.1 s tween as food and bullets.
		if ((Time.realtimeSinceStartup - startTick) < 0.1f) {
			Vector3 p = transform.localPosition;
			transform.localPosition = new Vector3(p.x + (tweenPos.x - p.x) * 0.1f, p.y + (tweenPos.y - p.y) * 0.1f, p.z);
		} else {
			isNeedToPos = false;
			if (callback != null) {
				callback(gameObject);
			}
		}
	}

	public void disposeItem()
	{
		mvo = null;
		isNeedToPos = false;
		callback = null;
		s_avatar.sprite = null;
		m_txt_name.text = string.Empty;
		m_s_skill.gameObject.SetActive(false);
	}
}

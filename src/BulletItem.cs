/*
 * Moves and scales one bullet sprite on the battle stage. Normally it eases each frame toward the
 * position given by setNextVector and toward a fixed target scale. After tweenToTarget it instead
 * slides toward a point for 0.1 s of real time and then invokes the callback once. The head sprite
 * is built once and kept in a static field shared by all bullets.
 */
using UnityEngine;

public class BulletItem : MonoBehaviour
{
    public UnityEngine.SpriteRenderer s_avatar;
    
    public GameObject m_scale_layer;
    private float scale = 1.4f;
    private float targetScale;
	private Vector3 nextVector = Vector3.zero;
    public BulletVO mvo;
    private bool isNeedToPos = false;
    private float startTick;
    private Vector2 tweenPos = Vector2.zero;

    public static Sprite picHead = null;

    private GameViewWinMediator.OnTweenbulletCallBack callback;

    public BulletVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            // Setting vo fixes the target scale at 1.4 × 56 = 78.4.
            targetScale = scale*56;
        }
    }

    public void setNextVector(Vector3 mNextVector)
	{
		this.nextVector = mNextVector;
	}

    public void updatePos()
    {
        if (mvo == null) 
        {
            return;
        }

        // Moves a fraction of the remaining distance, deltaTime × 7, so the speed follows frame
        // time.
        transform.localPosition = Vector3.Lerp(transform.localPosition, nextVector, Time.deltaTime * 7f);
        float newScale = targetScale;
        float curScale = m_scale_layer.transform.localScale.x;
        // Eases the scale 10% of the way per frame; from 0 toward 78.4 the first frame gives 7.84.
        newScale = curScale + (newScale - curScale) * 0.1f;
        m_scale_layer.transform.localScale = new Vector3(newScale, newScale, newScale);
    }

    public void setShotHead()
    {
       
            if (picHead == null)
            {
                Common.res.GetHeadPicId(0, (asset) =>
                {
                    Texture2D tmp_tex = (Texture2D)asset;
                    Rect tmp_rect = new Rect(0, 0, tmp_tex.width, tmp_tex.height);
                    Vector2 tmp_v2 = new Vector2(0.5f, 0.5f);

                    // Pixels per unit equals the texture width, so the sprite is one unit wide at
                    // scale 1.
                    picHead = Sprite.Create(tmp_tex, tmp_rect, tmp_v2, tmp_tex.width);

                    s_avatar.sprite = picHead;


                });
            }
            else
            {
                s_avatar.sprite = picHead;
            }
            s_avatar.gameObject.SetActive(true);
    }

    void Update()
    {
        if (isNeedToPos)
        {
            tweenToTargetUpdate();
        }
        // This is checked separately rather than with else, so in the frame a tween ends, normal
        // following runs too.
        if(!isNeedToPos)
        {
            updatePos();
        }
        
    }

    public void tweenToTarget(Vector2 toPos, GameViewWinMediator.OnTweenbulletCallBack call)
    {
        isNeedToPos = true;
        startTick = Time.realtimeSinceStartup;
        tweenPos = toPos;
        callback = call;
    }

    private void tweenToTargetUpdate()
    {
        if (isNeedToPos)
        {
            // Uses real time, so the 0.1 s limit ignores Time.timeScale. Each frame until then
            // moves 10% of the remaining distance and keeps z.
            if ((Time.realtimeSinceStartup - startTick) < 0.1f)
            {
                Vector3 tmpV = transform.localPosition;
                float x = tweenPos.x;
                float y = tweenPos.y;

                x = tmpV.x + (x - tmpV.x) * 0.1f;
                y = tmpV.y + (y - tmpV.y) * 0.1f;

                transform.localPosition = new Vector3(x, y, tmpV.z);
            }
            else
            {
                // The flag is cleared before the callback, so the callback fires once per
                // tweenToTarget call.
                isNeedToPos = false;
                if (callback != null && callback.Target.ToString() != "null" && gameObject != null)
                {
                    callback(gameObject);
                }
            }
        }
    }

    public void disposeItem()
    {
         // With vo cleared, updatePos returns early until a new vo is assigned.
         mvo = null;
         s_avatar.sprite = null;
    }
}

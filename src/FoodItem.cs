/*
 * Shows one food pellet on the battle stage. Assigning vo places it at the food's x and y with a
 * fixed z and scale. setFoodHead picks one of three pictures at random; each sprite is built on
 * first use and kept in a static field shared by all pellets. After tweenToTarget the pellet
 * slides toward a point for 0.1 s of real time, then invokes the callback once.
 */
using UnityEngine;

public class FoodItem : MonoBehaviour
{
    public UnityEngine.SpriteRenderer m_s_food;
    
    private FoodVO mvo;
    public static Sprite picFood1 = null;
    public static Sprite picFood2;
    public static Sprite picFood3;

    private bool isNeedToPos;
    private float startTick;
    private Vector2 tweenPos = Vector2.zero;
    private GameViewWinMediator.OnTweenFoodCallBack callback;

    public FoodVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
      
			// Scale and position are set on every assignment, with z fixed at -200.
			base.gameObject.transform.localScale = new Vector3 (20,20,20);
            base.gameObject.transform.localPosition = new Vector3(mvo.x, mvo.y, -200f);
        }
    }
    
    

    public void setFoodHead()
    {
        // The integer Range excludes its upper bound, so index is 1, 2 or 3.
        int index = UnityEngine.Random.Range(1, 4);
        switch (index)
        {
            case 1:
                // Until a picture's load callback has stored the sprite, each pellet choosing that
                // picture starts its own load and receives its sprite in the callback.
                if (picFood1 == null)
                {
                    Common.res.GetFoodPicId(index, (asset) =>
                    {
                        Texture2D tmp_tex = (Texture2D)asset;
                        Rect tmp_rect = new Rect(0, 0, tmp_tex.width, tmp_tex.height);
                        Vector2 tmp_v2 = new Vector2(0.5f, 0.5f);
                        // Built at 34 pixels per unit, centred.
                        picFood1 = Sprite.Create(tmp_tex, tmp_rect, tmp_v2,34);
                        m_s_food.sprite = picFood1;
                    });

                }
                else
                {
                    m_s_food.sprite = picFood1;
                }
                // The sprite object is activated immediately, even when its sprite is still
                // loading.
                m_s_food.gameObject.SetActive(true);
                break;
            case 2:
                if (picFood2 == null)
                {
                    Common.res.GetFoodPicId(index, (asset) =>
                    {
                        Texture2D tmp_tex = (Texture2D)asset;
                        Rect tmp_rect = new Rect(0, 0, tmp_tex.width, tmp_tex.height);
                        Vector2 tmp_v2 = new Vector2(0.5f, 0.5f);
                        picFood2 = Sprite.Create(tmp_tex, tmp_rect, tmp_v2, 34);
                        m_s_food.sprite = picFood2;
                    });

                }
                else
                {
                    m_s_food.sprite = picFood2;
                }
                m_s_food.gameObject.SetActive(true);
                break;
            case 3:
                if (picFood3 == null)
                {
                    Common.res.GetFoodPicId(index, (asset) =>
                    {
                        Texture2D tmp_tex = (Texture2D)asset;
                        Rect tmp_rect = new Rect(0, 0, tmp_tex.width, tmp_tex.height);
                        Vector2 tmp_v2 = new Vector2(0.5f, 0.5f);
                        picFood3 = Sprite.Create(tmp_tex, tmp_rect, tmp_v2, 34);
                        m_s_food.sprite = picFood3;
                    });

                }
                else
                {
                    m_s_food.sprite = picFood3;
                }
                m_s_food.gameObject.SetActive(true);
                break;
        }
               

    }

    public void disposeItem()
    {
        mvo = null;
        m_s_food.sprite = null;
    }


    void Update()
    {
        // Pellets have no per-frame following, so Update only advances an active tween.
        tweenToTargetUpdate();
    }

    public void tweenToTarget(Vector2 toPos, GameViewWinMediator.OnTweenFoodCallBack call)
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
            // Each frame within 0.1 s of real time moves 10% of the remaining distance toward
            // tweenPos and keeps z.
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
                // Cleared before the callback, so the callback fires once per tweenToTarget call.
                isNeedToPos = false;

                if (callback != null && callback.Target.ToString() != "null" && gameObject != null)
                {
                    callback(gameObject);
                }
            }
        }
    }
}

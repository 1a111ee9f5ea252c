/*
 * Shows how to obtain a character avatar. It loads the avatar's head, which is either a Spine
 * animation or a flat texture, draws the star rating, and shows a store button or a "get way"
 * button according to the avatar's drop list. The view button moves through the avatar chain with
 * getNextViewVO. Buying asks for confirmation, then requests the purchase, and "mv_buy_role_succ"
 * refreshes the character data and closes the popup. `mSelectedVO` and `baseBallStaticVO` persist
 * between calls and are cleared in OnHide.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;
using UnityEngine;

public class RoleGetWayPop : GWindow, INoticeResponder
{

    public GameObject m_btn_close;
    public GameObject m_btn_view;
    public GameObject m_btn_store;

    public BtnGetWay m_btn_way;

    public GameObject m_go_head;

    public List<UISprite> m_star_list;

    public UILabel m_txt_name;
    public UILabel m_txt_cost;
    public UISprite m_s_cost_type;

    InfoModel mInfoModel;
    StoreModel mStoreModel;

    AvatarVO mSelectedVO;
    AvatarVO mFristSelectVO;

    BallSaticVO baseBallStaticVO;

    IList<string> _noticeList = new string[]{"mv_buy_role_succ"};

    private void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;

        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        // A click on the popup's own root object also closes it, as well as the close button.
        UIEventListener.Get(gameObject).onClick = onCloseClick;
        UIEventListener.Get(m_btn_view).onClick = onViewClick;
        UIEventListener.Get(m_btn_store).onClick = onStoreClick;
        UIEventListener.Get(m_btn_way.gameObject).onClick = onWayClick;
    }

    void onWayClick(GameObject go)
    {
        int type = go.GetComponent<BtnGetWay>().getType;

        switch (type)
        {
            case 1:

                // Get way 1 switches to InfoUIWin on the `infoType.cjxx` page and then closes this
                // popup. Any other way only closes the popup.
                Common.ui.SwitchWin("UI/Info/InfoUIWin", infoType.cjxx, true);
                Common.ui.ClosePopUpWinByName(winName);
                break;

            default:
                Common.ui.ClosePopUpWinByName(winName);
                break;
        }
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_buy_role_succ":
                onRoleSucc();
                break;
        }
    }

    void onRoleSucc()
    {
        mInfoModel.DoRefreshCharacterAsk();

        Common.ui.ClosePopUpWinByName(winName);
    }


    void onStoreClick(GameObject go)
    {
        // Cost type 1 is checked against coins and type 0 against `rmb`. If the balance is short,
        // a tip is shown and no confirmation opens.
        if (baseBallStaticVO != null)
        {
            if (baseBallStaticVO.costType == 1)
            {
                if (mInfoModel.selfRoleVO.coin < baseBallStaticVO.cost)
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
                    return;
                }
                Alert.ShowAlert(callRoleCoin, Lang.Get("store_buy_role_coin_tip", baseBallStaticVO.cost), false);
            }
            else if (baseBallStaticVO.costType == 0)
            {
                if (mInfoModel.selfRoleVO.rmb < baseBallStaticVO.cost)
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
                    return;
                }
                Alert.ShowAlert(callRoleRmb, Lang.Get("store_buy_role_rmb_tip", baseBallStaticVO.cost), false);
            }
        }
    }

    void callRoleRmb(int isOk)
    {
        // The confirmation dialog reports 1 when the player accepts. Only then is the buy request
        // sent for the cached static id.
        if (isOk == 1)
        {
            mStoreModel.DoBuyPicAsk(baseBallStaticVO.id);
        }
    }

    void callRoleCoin(int isOk)
    {
        if (isOk == 1)
        {
            mStoreModel.DoBuyPicAsk(baseBallStaticVO.id);
        }
    }

    void onViewClick(GameObject go)
    {

        updateInfo(getNextViewVO());
    }

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    /// <summary>
    /// Steps to `nextId` when it is positive, otherwise back to `baseId`. Repeated presses
    /// therefore cycle through the chain and return to its base. Parse creates a fresh AvatarVO for
    /// that id.
    /// </summary>
    AvatarVO getNextViewVO()
    {
        AvatarVO avo = mSelectedVO;
        if (avo.local.nextId > 0)
        {
            avo = AvatarVO.Parse(avo.local.nextId);
        }
        else
        {
            avo = AvatarVO.Parse(avo.local.baseId);
        }

        return avo;
    }

    public override void OnShow(object data = null)
    {

        // Any non-AvatarVO data gives null here, and updateInfo would then fail on `avo.id`.
        mFristSelectVO = data as AvatarVO;
        updateInfo(mFristSelectVO);
    }

    public override void OnHide()
    {
        // Clearing `mSelectedVO` is what lets the next OnShow redraw, even for the same avatar,
        // because updateInfo skips an id that is already shown.
        MyTools.DestroyChildren(m_go_head);

        baseBallStaticVO = null;
        mSelectedVO = null;
    }

    void updateInfo(AvatarVO avo)
    {

        // Reselecting the avatar already shown does nothing. This avoids reloading the head
        // assets.
        if (mSelectedVO != null && avo.id == mSelectedVO.id)
        {
            return;
        }
        mSelectedVO = avo;


        // The old head is destroyed before the asynchronous load, so only the newly loaded head is
        // added under `m_go_head`.
        MyTools.DestroyChildren(m_go_head);
        Common.res.GetHeadUIId(avo.local.picId, delegate(UnityEngine.Object asset)
        {

            GameObject go_head = asset as GameObject;

            Common.res.AddChildNotWindows(m_go_head, go_head);


            // A head prefab with a "pic_layer" child is treated as a Spine avatar. Otherwise it is
            // treated as a flat texture under "sprite_layer".
            Transform spineLayer = go_head.transform.FindChild("pic_layer");
            if (spineLayer != null)
            {
                SkeletonAnimation skeAnim = spineLayer.FindChild("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();

                // The atlas, JSON and material load one after another through nested callbacks.
                // All three must be present before the skeleton data can be built.
                Common.res.GetSpineAtals(avo.local.picId, delegate(UnityEngine.Object aaspine)
                {
                    TextAsset aa = aaspine as TextAsset;

                    Common.res.GetSpineJson(avo.local.picId, delegate(UnityEngine.Object ttspine)
                    {
                        TextAsset tt = ttspine as TextAsset;
                        Common.res.GetSpineMaterial(avo.local.picId, delegate(UnityEngine.Object mlspine)
                        {
                            Material material = mlspine as Material;

                            skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset(material, aa, tt);
                            skeAnim.Reset();
                            skeAnim.loop = true;
                            skeAnim.AnimationName = "idle";

                            // The mesh is drawn one sorting order above this popup's UIPanel so it
                            // appears in front of the panel's widgets.
                            go_head.GetComponentInChildren<MeshRenderer>().sortingOrder = this.gameObject.GetComponent<UIPanel>().sortingOrder + 1;

                            go_head.transform.localScale = Vector3.one;



                            MyTools.InitEffect(go_head, 3050, 2);



                        });

                    });

                });
            }
            else
            {
                if (go_head.transform.FindChild("sprite_layer") != null)
                {
                    GameObject sprite_layer = go_head.transform.FindChild("sprite_layer").gameObject;

                    Common.res.GetHeadPicId(avo.local.picId, delegate(UnityEngine.Object spriteasset)
                    {
                        UITexture ut = sprite_layer.AddComponent<UITexture>();
                        ut.mainTexture = spriteasset as Texture;
                        ut.width = 2;
                        ut.height = 2;
                    });
                }
                // The scale is set straight away, without waiting for the texture callback. The
                // 2×2 texture size is multiplied by this 256 scale.
                go_head.transform.localScale = new Vector3(256, 256, 256);
            }

        });

        m_txt_name.text = avo.local.name;

        int maxStar = avo.local.maxStar;

        for (int i = 0; i < m_star_list.Count; i++)
        {
            // For example, with maxStar 5 and star 3, indexes 0–4 are shown, indexes 0–2 get
            // "star_1" and 3–4 get "star_0". Any further sprites are hidden.
            bool show = i < maxStar ? true : false;
            int isSelect = i < avo.local.star ? 1 : 0;

            m_star_list[i].gameObject.SetActive(show);
            m_star_list[i].spriteName = "star_" + isSelect;
            m_star_list[i].MakePixelPerfect();
        }



        // Both action buttons start hidden and are turned on only by matching drop entries.
        m_btn_store.SetActive(false);
        m_btn_way.gameObject.SetActive(false);


        for (int i = 0; i < avo.local.drop.Count; i++)
        {
            int way = avo.local.drop[i];
            // In the drop list, -1 is skipped and 0 means the store. Any other value is a get-way
            // type passed to `m_btn_way`. There is only one way button, so the last such value
            // wins.
            if (way == -1)
            {
                continue;
            }
            if (way == 0)
            {
                // The price is read from the static ball entry keyed by `baseIdMinId`. A cost type
                // of -1 keeps the store button hidden.
                baseBallStaticVO = StaticDataModel.mStaticBallDic[avo.local.baseIdMinId];

                if (baseBallStaticVO.costType != -1)
                {
                    m_btn_store.SetActive(true);
                    if (baseBallStaticVO.costType == 0)
                    {
                        // Cost type 0 shows the "zuans" icon and type 1 shows "jinb", matching the
                        // `rmb` and coin checks in onStoreClick.
                        m_s_cost_type.spriteName = "zuans";
                    }
                    else if (baseBallStaticVO.costType == 1)
                    {
                        m_s_cost_type.spriteName = "jinb";
                    }

                    m_txt_cost.text = baseBallStaticVO.cost.ToString();
                }
            }
            else
            {
                m_btn_way.getType = way;
                m_btn_way.gameObject.SetActive(true);
            }
        }
    }
}

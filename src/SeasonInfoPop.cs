/*
 * Wires the close button to close this popup by its own window name, and on each show refills the
 * rules layer from the asynchronous load.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;
using LitJson;

/// <summary>
/// Popup showing the season rules prefab, which is loaded asynchronously and added under
/// m_info_layer.
/// </summary>
public class SeasonInfoPop : GWindow
{
    public GameObject m_btn_close;
    public GameObject m_info_layer;
    void Awake()
    {
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
    }

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(object data = null)
    {
        // Emptying the layer first keeps repeated shows from stacking a second copy of the rules.
        MyTools.DestroyChildren(m_info_layer);
        Common.res.GetSeasonInfo(new AssetsManager.OnResLoaded((asset) =>
        {
            GameObject childGo = asset as GameObject;
            Common.res.AddChildNotWindows(m_info_layer, childGo);
        }));
    }
    public override void OnHide()
    {
        MyTools.DestroyChildren(m_info_layer);
    }


}

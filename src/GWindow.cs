using System;
using UnityEngine;

/// <summary>
/// 窗口基类。
/// </summary>
public abstract class GWindow : MonoBehaviour
{
    /// <summary>
    /// 窗口中的窗口类型枚举
    /// </summary>
    public enum GWinType
    {
        Popup = 0, //弹出窗(app.winpop)，是个半透明的窗体
        Win = 1, //标准窗口(app.win)，游戏主界面以外的窗体，独立显示，之前的窗体需要关掉，否则会重叠
        MainUI = 2, //主界面(app.mainUI)。
    }

    /// <summary>
    /// Both start empty. UpdatePop closes itself by winName, so that value must match its UIWinName
    /// entry.
    /// </summary>
    public string preWin = string.Empty;
    public string winName = string.Empty;
    public bool isHidden = true;
    /// <summary>
    /// Defaults to Win; the enum values are fixed at 0, 1 and 2.
    /// </summary>
    public GWinType winType = GWinType.Win;


    #region 构造方法

    /// <summary>
    /// 构造方法
    /// </summary>
    protected GWindow()
    {
    }

    #endregion

    /// <summary>
    /// 打开窗口
    /// </summary>
    /// <param name="data"></param>
    public virtual void OnShow(System.Object data = null)
    {
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    public virtual void OnHide()
    {
    }
}

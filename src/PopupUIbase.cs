using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 二级窗口基类
/// A popup over the main screens. A click on its "Mask" child (the backdrop behind the window)
/// runs OnClickMask, which does nothing until the panel sets it.
/// </summary>
public class PopupUIbase : BaseGmManage
{
    public enum type
    {
        popup,
        right
    }

    /// <summary>
    /// The layout the prefab was made for: popup sits in the middle of the screen, right is a side
    /// panel. Panels set it in Init.
    /// </summary>
    public type uiType = type.popup;

    /// <summary>
    /// Prefab setting: false for a popup made without a backdrop.
    /// </summary>
    public bool isHaveMask = true;

    public UnityAction OnClickMask;

    /// <summary>
    /// One callback each: registering again replaces the old one, so a panel that registers every
    /// time it redraws does not pile up calls, and a popup shared by several panels calls back only
    /// the one that opened it last.
    /// </summary>
    private UnityAction onShowView;
    private UnityAction onHideView;

    private GameObject mask;

    public override void Init()
    {
        base.Init();
        if (isHaveMask)
        {
            mask = transform.Find("Mask").gameObject;
            Button btnMask = mask.GetComponent<Button>();
            // Init may run twice (BuildChangeSllot.ShowSelectComView), so the mask keeps one listener.
            btnMask.onClick.RemoveAllListeners();
            btnMask.onClick.AddListener(() =>
            {
                if (OnClickMask != null)
                {
                    OnClickMask();
                }
            });
        }
    }

    public void OnClickMaskCallback(UnityAction onMask)
    {
        OnClickMask = onMask;
    }

    /// <summary>
    /// Runs after every ShowView, also when the popup is already shown.
    /// </summary>
    public void OnShowViewCallback(UnityAction action)
    {
        onShowView = action;
    }

    /// <summary>
    /// Runs after a HideView that hides the popup; hiding an already hidden popup (as
    /// IndustryInfo.SetButtonState does for every panel) calls nothing.
    /// </summary>
    public void OnHideViewCallback(UnityAction action)
    {
        onHideView = action;
    }

    public override void ShowView()
    {
        base.ShowView();
        if (onShowView != null)
        {
            onShowView();
        }
    }

    public override void HideView()
    {
        bool wasShown = gameObject.activeSelf;
        base.HideView();
        if (wasShown && onHideView != null)
        {
            onHideView();
        }
    }

    public void SetMaskActive(bool bo)
    {
        mask.SetActive(bo);
    }
}

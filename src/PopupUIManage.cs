/*
 * Parents popup windows under this object and tracks the shown ones in a stack, whose top is the
 * current popup. AddChild hooks each popup's show callback to push it. Its hide callback pops the
 * top and turns the mask back on for the nearest remaining popup that has one. On Awake the
 * manager registers itself and a HintPanel with ObjectManage.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 二级窗口管理器
/// </summary>
public class PopupUIManage : BaseGmManage
{
    public override void Init()
    {
        base.Init();
        ObjectManage.GM.AddGameObject<PopupUIManage>(this);
    }
    /// <summary>
    /// This is the same string as ResourcePath.UIPopupPath.
    /// </summary>
    private const string UIPath = "Prefab/UI/Popup";
    public Stack<PopupUIbase> currentPopup;

    public void Awake()
    {
        Init();
        ObjectManage.GM.AddGameObject<HintPanel>(MellaZo.LoadResource.LoadResourceByPath<HintPanel>(UIPath, gameObject));
        // The stack is created here, so no popup may show before Awake has run.
        currentPopup = new Stack<PopupUIbase>();
    }

    public void AddChild<T>(T uiItem) where T : PopupUIbase
    {
        // false keeps the popup's local position, rotation and scale rather than its world
        // placement.
        uiItem.transform.SetParent(transform, false);
        uiItem.OnShowViewCallback(() =>
        {
            if (currentPopup.Count == 0)
            {
                currentPopup.Push(uiItem);
            }
            else
            {
                // Showing the popup that is already on top does not push it twice.
                if (!currentPopup.Peek().Equals(uiItem))
                {
                    currentPopup.Push(uiItem);
                }
            }
        });
        uiItem.OnHideViewCallback(() =>
        {
            if (currentPopup.Count > 0)
            {
                // Pops whatever is on top, which need not be this popup.
                currentPopup.Pop();
                // A Stack enumerates from top to bottom, so the nearest lower popup that has a
                // mask gets it back.
                foreach (var popup in currentPopup)
                {
                    if (popup.isHaveMask == true)
                    {
                        popup.SetMaskActive(true);
                        break;
                    }
                }
            }
            else
            {
                Debug.LogError("Current PopupUI Count is 0");
            }
        });

    }

    public T GetCurrentPopup<T>() where T : PopupUIbase
    {
        return currentPopup.Count > 0 ? currentPopup.Peek() as T : null;
    }

    public PopupUIbase GetCurrentPopup()
    {
        // Unlike the generic overload, this throws InvalidOperationException when the stack is
        // empty.
        return currentPopup.Peek();
    }

    public void HideAllPopupUI()
    {
        while (currentPopup.Count > 0)
        {
            // Hiding a shown popup pops it through its hide callback; one already hidden is popped
            // here.
            int count = currentPopup.Count;
            currentPopup.Peek().HideView();
            if (currentPopup.Count == count)
            {
                currentPopup.Pop();
            }
        }
    }
}

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Button that plays the shared click sound and reports pointer down and up, so panels can repeat
/// a step while it is held.
/// </summary>
public class ButtonExtend : Button
{
    /// <summary>
    /// Click sound of every ButtonExtend, set once by GameCenter.Awake.
    /// </summary>
    public static AudioClip gnaeralAc;

    public UnityEvent OnPointDown = new UnityEvent();
    public UnityEvent OnPointUp = new UnityEvent();

    public void onClick_AddListener(UnityAction call)
    {
        onClick.AddListener(call);
    }

    public void onClick_RemoveAllListener()
    {
        onClick.RemoveAllListeners();
    }

    /// <summary>
    /// The sound plays once per click, however many listeners there are, and only for a click
    /// the button takes (shown and interactable).
    /// </summary>
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable())
        {
            MusicManage.Single.AddMuicPlay(gnaeralAc);
        }
        base.OnPointerClick(eventData);
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        OnPointDown.Invoke();
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        OnPointUp.Invoke();
    }
}

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The new-player guide: its arrow sits on the button to press next, and the first press of each
/// button shown moves the guide step on, up to 4.
/// </summary>
public class Guide : BaseGmManage
{
    private Transform arrow;

    /// <summary>
    /// Buttons shown and not pressed yet; hooked holds every button given a listener.
    /// </summary>
    private List<Button> waiting = new List<Button>();

    private List<Button> hooked = new List<Button>();

    public override void Init()
    {
        base.Init();
        AddObject(this);
    }

    public void ShowGuide(RectTransform target)
    {
        Button button = target.GetComponent<Button>();
        if (!hooked.Contains(button))
        {
            hooked.Add(button);
            button.onClick.AddListener(() => OnPress(button));
        }
        if (!waiting.Contains(button))
        {
            waiting.Add(button);
        }
        // The arrow is found again when a list rebuild destroyed it with its last target.
        if (arrow == null)
        {
            arrow = transform.Find("Arrow");
        }
        arrow.GetComponent<Text>().text = "点这里";
        arrow.SetParent(target, false);
        arrow.gameObject.SetActive(true);
    }

    private void OnPress(Button button)
    {
        if (!waiting.Remove(button))
        {
            return;
        }
        PlayerInfo play = GetObject<PlayerInfo>();
        if (play.unLockManage.GetGuideStep() < 4)
        {
            play.unLockManage.StepGuide();
        }
        // A press that already showed the next target (add1 shows buy) leaves the arrow there.
        if (arrow != null && arrow.parent == button.transform)
        {
            // Back under the hidden guide, the arrow is off the screen.
            arrow.SetParent(transform, false);
        }
    }
}

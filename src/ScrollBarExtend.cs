using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Scrollbar that tells a drag by the player apart from a value set by code: onValueChanged fires
/// for both, isDrag is true only between the start and the end of a drag.
/// </summary>
public class ScrollBarExtend : Scrollbar
{
    public bool isDrag { get; private set; }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        isDrag = true;
        base.OnBeginDrag(eventData);
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        isDrag = false;
    }
}

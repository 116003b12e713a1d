// Stands in for SpringGUI's DoubleClickButton: raises onDoubleClick when two clicks come within a short interval.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace SpringGUI
{
    public class DoubleClickButton : MonoBehaviour, IPointerClickHandler
    {
        const float interval = 0.3f;

        public UnityEvent onDoubleClick = new UnityEvent();

        float lastClick = float.NegativeInfinity;

        public void OnPointerClick(PointerEventData eventData)
        {
            if (Time.time - lastClick <= interval)
            {
                // A third quick click starts a new pair.
                lastClick = float.NegativeInfinity;
                onDoubleClick.Invoke();
            }
            else
            {
                lastClick = Time.time;
            }
        }
    }
}

// Stands in for SpringGUI's LongClickButton: raises onLongClick once a press is held past a threshold.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace SpringGUI
{
    public class LongClickButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        const float holdTime = 1f;

        public UnityEvent onLongClick = new UnityEvent();

        bool pressed;
        float downTime;

        public void OnPointerDown(PointerEventData eventData)
        {
            pressed = true;
            downTime = Time.time;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            pressed = false;
        }

        void Update()
        {
            if (pressed && Time.time - downTime >= holdTime)
            {
                // Once per press.
                pressed = false;
                onLongClick.Invoke();
            }
        }
    }
}

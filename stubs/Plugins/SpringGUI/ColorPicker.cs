// Stands in for SpringGUI's ColorPicker: a palette of colour cells; clicking one raises onPicker with its colour.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace SpringGUI
{
    public class ColorPicker : MonoBehaviour
    {
        public class ColorPickerEvent : UnityEvent<Color> { }

        public ColorPickerEvent onPicker = new ColorPickerEvent();

        void Awake()
        {
            string[] names = { "Red", "Yellow", "Green", "Cyan", "Blue", "Magenta", "White", "Black" };
            Color[] colors = { Color.red, Color.yellow, Color.green, Color.cyan, Color.blue, Color.magenta, Color.white, Color.black };
            for (int i = 0; i < names.Length; i++)
            {
                Color color = colors[i];
                GameObject cell = new GameObject(names[i]);
                cell.transform.SetParent(transform);
                cell.AddComponent<Image>().color = color;
                cell.AddComponent<Button>().onClick.AddListener(() => onPicker.Invoke(color));
            }
        }
    }
}

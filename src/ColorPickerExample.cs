/*
 * Sets the Image's color to each color the picker reports, subscribing once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using SpringGUI;

public class ColorPickerExample : MonoBehaviour
{
    public ColorPicker ColorPicker;
    public Image Image;

	private void Awake()
	{
        ColorPicker.onPicker.AddListener(color => { Image.color = color; });
	}
}

using System;
using UnityEngine;
using UnityEngine.UI;
using SpringGUI;

public class DoubleLongClickButton : MonoBehaviour
{
    public DoubleClickButton DoubleClickButton;
    public LongClickButton LongClickButton;

    public void Start()
    {
        // Listeners only log. Both fields must be assigned in the Inspector, or Start throws.
        __TEST__DOUBLE_CLICK__0__: DoubleClickButton.onDoubleClick.AddListener(() => { Debug.Log("Double click button"); });
        __TEST__LONG_CLICK__0__: LongClickButton.onLongClick.AddListener(() => { Debug.Log("Long click button"); });
    }
}

/*
 * Logs a debug line on each double click and each long click, with both listeners added in Start.
 */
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
        DoubleClickButton.onDoubleClick.AddListener(() => { Debug.Log("Double click button"); });
        LongClickButton.onLongClick.AddListener(() => { Debug.Log("Long click button"); });
    }
}

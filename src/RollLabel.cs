/*
 * Clickable label that puts the same string into two Text children and forwards clicks to OnClick.
 * Roll moves the label left each frame and wraps it back once it has left the container.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using MellaZo;
using UnityEngine;
using UnityEngine.UI;


public class RollLabel : MonoBehaviour
{
    private Text label;
    private Text labelB;
    private RectTransform rollrect;
    private RectTransform rect;
    private Coroutine rolling;
    private ButtonExtend btnBg;
    public UnityEngine.Events.UnityAction OnClick;
    private void Awake()
    {
        label = transform.Find("label").GetComponent<Text>();
        labelB = transform.Find("progress/labTimeW").GetComponent<Text>();
        labelB.text = "";
        label.text = "";
        rollrect = label.GetComponent<RectTransform>();
        rect = transform.GetComponent<RectTransform>();
        btnBg = transform.GetComponent<ButtonExtend>();
        btnBg.onClick_AddListener(() =>
        {
            // OnClick must be assigned before the first click.
            OnClick();

        });
    }
    public void SetRollLabel(string text, float speed = 10f)
    {
        // Text longer than 27 characters keeps its first 27 characters and gets seven dots
        // appended.
        if (text.Length > 27)
        {
            text = text.Substring(0, 27);
            text += ".......";

        }
        label.text = text;
        labelB.text = text;

    }
    float moreLenght = 10;
    private IEnumerator Roll(float speed)
    {
        while (true)
        {
            yield return 0;
            // Once the label has moved left by the container width plus its own width plus twice
            // moreLenght, it jumps back to x = moreLenght. Each frame it then moves left by speed
            // times the frame time.
            if (rollrect.anchoredPosition.x <= -(rect.rect.size.x + rollrect.sizeDelta.x + moreLenght + moreLenght))
            {
                rollrect.anchoredPosition = new Vector2(moreLenght, 0);
            }
            rollrect.anchoredPosition = new Vector2(rollrect.anchoredPosition.x - speed * Time.deltaTime, 0);
        }
    }
    private void OnDestroy()
    {
        if (rolling != null)
            StopCoroutine(rolling);
    }
}

/*
 * Modal message box with a stack of hints. Each ShowHint pushes its content, rebuilds one button
 * per label from the Buttons row's first child, fills the title and text, and shows the panel.
 * HideView drops the top entry and, if another remains, shows it again by calling ShowHint, which
 * pushes it back. As a result, hints opened while another was visible are shown newest first, and
 * the earlier ones reappear as each is closed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class HintPanel : PopupUIbase
{
    private Text textHard;
    private Text textContect;
    private GameObject btnPrefab;
    private List<GameObject> btns;
    private Image imgMessage;

    /// <summary>
    /// The top entry is the hint on screen. An index of "-1" marks the overload without an icon,
    /// and HideView uses it to choose which overload redisplays an entry.
    /// </summary>
    public Stack<ShowContect> ShowStack;

    public override void Init()
    {
        ShowStack = new Stack<ShowContect>();
        AddObject(this);
        textHard = transform.Find("BG/Hand").GetComponent<Text>();
        textContect = transform.Find("BG/contect").GetComponent<Text>();
        btnPrefab = transform.Find("BG/Buttons").GetChild(0).gameObject;
        imgMessage = transform.Find("BG/icon").GetComponent<Image>();
        btns = new List<GameObject>();
        gameObject.SetActive(false);
        base.Init();
    }

    /// <summary>
    /// 显示提示框
    /// </summary>
    /// <param name="title">弹框标题</param>
    /// <param name="contect">内容</param>
    /// <param name="button">按钮文本  </param>
    /// <param name="callBack">按钮回调</param>
    public void ShowHint(string title, string contect, string[] button, params UnityAction[] callBack)
    {
        // callBack needs at least as many entries as button, since label i is wired to
        // callBack[i].
        ShowContect sc = new ShowContect()
        {
            title = title,
            index = "-1",
            contect = contect,
            button = button,
            callBack = callBack
        };
        ShowStack.Push(sc);
        ClearButton();
        imgMessage.gameObject.SetActive(false);
        for (int i = 0; i < button.Length; i++)
        {
            GameObject btn = Instantiate(btnPrefab);
            btns.Add(btn);
            btn.gameObject.SetActive(true);
            btn.transform.SetParent(btnPrefab.transform.parent, false);
            btn.transform.GetChild(0).GetComponent<Text>().text = button[i];
            btn.GetComponent<ButtonExtend>().onClick.AddListener(callBack[i]);
        }
        textHard.text = title;
        // Regex.Unescape turns escape sequences in the text, such as a backslash followed by n,
        // into real characters.
        textContect.text = Regex.Unescape(contect);
        ShowView();
        StartCoroutine(layOut());
        textContect.GetComponent<ContentSizeFitter>().SetLayoutVertical();
    }

    /// <summary>
    /// Waits one frame so the new buttons and text, and the destruction of the old buttons, are in
    /// place before the vertical layout is recomputed.
    /// </summary>
    IEnumerator layOut()
    {
        yield return 0;
        transform.Find("BG").GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
    }

    /// <summary>
    /// 显示提示框
    /// </summary>
    /// <param name="title">弹框标题</param>
    /// <param name="contect">内容</param>
    /// <param name="button">按钮文本  </param>
    /// <param name="callBack">按钮回调</param>
    public void ShowHint(string title, string index, string contect, string[] button, params UnityAction[] callBack)
    {
        ShowContect sc = new ShowContect()
        {
            title = title,
            index = index,
            contect = contect,
            button = button,
            callBack = callBack
        };
        ShowStack.Push(sc);
        ClearButton();
        // index selects the icon through GameCenter.LoadMessageIcon; apart from the icon, this
        // overload works the same as the other one.
        imgMessage.sprite = GameCenter.Single.LoadMessageIcon(index);
        imgMessage.gameObject.SetActive(true);
        for (int i = 0; i < button.Length; i++)
        {
            GameObject btn = Instantiate(btnPrefab);
            btns.Add(btn);
            btn.gameObject.SetActive(true);
            btn.transform.SetParent(btnPrefab.transform.parent, false);
            btn.transform.GetChild(0).GetComponent<Text>().text = button[i];
            btn.GetComponent<ButtonExtend>().onClick.AddListener(callBack[i]);
        }
        textHard.text = title;
        textContect.text = Regex.Unescape(contect);
        ShowView();
        StartCoroutine(layOut());
        textContect.GetComponent<ContentSizeFitter>().SetLayoutVertical();
    }

    public override void HideView()
    {
        // With an empty stack, this only hides the panel.
        if (ShowStack.Count > 0)
        {
            ShowStack.Pop();
        }
        base.HideView();
        if (ShowStack.Count > 0)
        {
            // Popped here because ShowHint pushes the entry again.
            ShowContect sc = ShowStack.Pop();
            if (sc.index == "-1")
            {
                ShowHint(sc.title, sc.contect, sc.button, sc.callBack);
            }
            else
            {
                ShowHint(sc.title, sc.index, sc.contect, sc.button, sc.callBack);
            }
        }
    }

    public void ClearButton()
    {
        // Only the clones are destroyed; the template remains as the first child of Buttons.
        for (int i = 0; i < btns.Count; i++)
        {
            Destroy(btns[i]);
        }
        btns.Clear();
    }
}

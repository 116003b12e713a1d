/*
 * One row of the bar panel. Init caches the row's text, image and button children, and InitShow
 * fills them, hiding the button when no label is given and the image when no sprite is given.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BarMessageItem : BaseGmManage
{
    private Text labtitle;
    private Text labinfo;
    private Text labcont;
    private Text labBtn;
    private Image imgIcon;
    ButtonExtend btnbuy;
    public override void Init()
    {
        base.Init();
        labtitle = transform.Find("Mtype").GetComponent<Text>();
        labinfo = transform.Find("Accuracy").GetComponent<Text>();
        labcont = transform.Find("Desc").GetComponent<Text>();
        btnbuy = transform.Find("Button").GetComponent<ButtonExtend>();
        labBtn = transform.Find("Button/Text").GetComponent<Text>();
        imgIcon = transform.Find("Image").GetComponent<Image>();
    }

    public void InitShow(Sprite icon, string title, string info, string content, string btn, UnityAction OnClick)
    {
        // A null label hides the button, and OnClick is then ignored.
        if (btn == null)
        {
            btnbuy.gameObject.SetActive(false);
        }
        else
        {
            btnbuy.gameObject.SetActive(true);
            // Old listeners are removed first so a row filled again does not also fire an earlier
            // fill's callback.
            btnbuy.onClick_RemoveAllListener();
            btnbuy.onClick_AddListener(OnClick);
            labBtn.text = btn;
        }
        labtitle.text = title;
        labinfo.text = info;
        labcont.text = content;
        if (icon == null)
        {
            imgIcon.gameObject.SetActive(false);
        }
        else
        {
            imgIcon.gameObject.SetActive(true);
            imgIcon.sprite = icon;
        }
    }
}

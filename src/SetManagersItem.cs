/*
 * Renders one row of a manager-assignment list. Init caches the title, label, background and
 * head-icon children and the row's own ButtonExtend, and must run before InitView, SetSelect or
 * SetCancel. InitView fills the texts, hides the icon when none is given and attaches the click
 * callback. SetSelect and SetCancel switch the row between its highlighted and plain look.
 */
using MellaZo;
using UnityEngine;
using UnityEngine.UI;

public class SetManagersItem : BaseGmManage
{
    private Text labName;
    private Text labinfo;
    private GameObject imgBG;
    private Image imgIcon;

    private ButtonExtend btnClick;

    public override void Init()
    {
        base.Init();
        labName = transform.Find("title").GetComponent<Text>();
        labinfo = transform.Find("label").GetComponent<Text>();
        imgBG = transform.Find("Image").gameObject;
        imgIcon = transform.Find("head").GetComponent<Image>();

        btnClick = transform.GetComponent<ButtonExtend>();
    }

    public void InitView(Sprite icon,string name,string info,UnityEngine.Events.UnityAction Onclick)
    {
        this.labName.text = name;
        this.labinfo.text = info;
        // Listeners are cleared first so a row that is filled again keeps one handler, not every
        // earlier one.
        this.btnClick.onClick_RemoveAllListener();
        if (icon != null)
        {
            this.imgIcon.sprite = icon;
            this.imgIcon.gameObject.SetActive(true);
        }
        else
        {
            this.imgIcon.gameObject.SetActive(false);
        }
        this.btnClick.onClick_AddListener(Onclick);
    }

    public void SetSelect()
    {
        labName.color = ConfigColor.white;
        labinfo.color = ConfigColor.white;
        imgBG.SetActive(true);
    }

    public void SetCancel()
    {
        labName.color = ConfigColor.Black;
        labinfo.color = ConfigColor.Black;
        imgBG.SetActive(false);
    }
}

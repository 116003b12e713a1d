/*
 * Represents one row of the talent list. Init caches the row's labels, icon and button once and
 * captions the button "invite". InitShowView then fills the row for a given manager and binds the
 * click action.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ManagerItemPanel : BaseGmManage
{
    Text labname, labpower, lablike;
    ButtonExtend btnClick;
    Image imgIcon;
    public override void Init()
    {
        base.Init();
        labname = transform.Find("name").GetComponent<Text>();
        labpower = transform.Find("power").GetComponent<Text>();
        lablike = transform.Find("like").GetComponent<Text>();
        btnClick = transform.Find("Button").GetComponent<ButtonExtend>();
        imgIcon = transform.Find("Image").GetComponent<Image>();
        btnClick.transform.GetChild(0).GetComponent<Text>().text = "邀请";
    }
    public void InitShowView(Sprite icon, string name, string power, string like, UnityEngine.Events.UnityAction Onclick)
    {
        imgIcon.sprite = icon;
        labname.text = name;
        lablike.text = like;
        labpower.text = "能力:" + power;
        // Rows are reused when the list is rebuilt, so earlier handlers are cleared first;
        // otherwise one click would also run the actions bound for previous managers.
        btnClick.onClick_RemoveAllListener();
        btnClick.onClick_AddListener(Onclick);
        btnClick.interactable = true;
    }
}

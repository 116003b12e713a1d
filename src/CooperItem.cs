/*
 * One cooperation card, used both as the current offer and as a row in the cooperation list: Init
 * finds the icon, name, info text, state marker and button, and InitView fills them.
 */
using MellaZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CooperItem : BaseGmManage
{

    Image icon;
    Text labName;
    Text labInfo;
    GameObject state;
    ButtonExtend btnCooper;
    public override void Init()
    {
        icon = transform.Find("Image").GetComponent<Image>();
        labName = transform.Find("name").GetComponent<Text>();
        labInfo = transform.Find("info").GetComponent<Text>();
        state = transform.Find("state").gameObject;
        btnCooper = transform.Find("Button").GetComponent<ButtonExtend>();

    }


    public void InitView(Sprite icon, string comName, string info, string needmoney, string needCharm, bool isCoomperation,bool havecharm=true, UnityAction callBack = null)
    {
        // A null sprite keeps whatever icon the card showed before.
        if(icon!=null)
        {
            this.icon.sprite = icon;
        }
        labName.text = comName;
        if(isCoomperation)
        {
            state.SetActive(true);
            btnCooper.gameObject.SetActive(false);

            labInfo.text = "效果:" + info + "\n";
        }
        else
        {
            // havecharm only colours the charm requirement red or black; the button stays active
            // either way.
            string str= ColorUtility.ToHtmlStringRGBA(havecharm?ConfigColor.Black: ConfigColor.red);
            labInfo.text = "效果:" + info + "\n价格:" + needmoney + "\n<color=#"+str+">魅力值需求:" + needCharm+"</color>";
            state.SetActive(false);
            btnCooper.gameObject.SetActive(true);
            // Clearing first keeps a reused card from running earlier callbacks on the next click.
            btnCooper.onClick_RemoveAllListener();
            btnCooper.onClick_AddListener(callBack);
        } 
    }
}

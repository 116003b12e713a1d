/*
 * Shows the business-cooperation block for one company: a title with an open time while unlock "2"
 * is closed, a button to the cooperation panel, a refresh button, an attention toggle and at most
 * one offer card. Init must run first to find the children and wire the handlers. ShowView stores
 * the company, lazily loads the "Item" and "Stocktech" XML tables and PlayerInfo, then fills the
 * card from the offer id that coompManage reports. The refresh and card callbacks both call
 * ShowView again after changing coompManage, so the block redraws itself from current state.
 */
using MellaZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CoomperationInfoItem : BaseGmManage
{
    //标题
    public Text labTitle;
    //商务合作
    ButtonExtend btnIsCooper;
    //刷新
    ButtonExtend btnRefesh;
    //重大合作
    CooperItem cooperitem;

    Toggle togAttention;

    PlayerInfo play;

    Company com;

    /// <summary>
    /// Offer table keyed by offer id; the card reads name, value, desc, needcharm, price, itemid
    /// and icon from it, and itemid then indexes itemConfig.
    /// </summary>
    XmlData config;
    XmlData itemConfig;


    public void Init()
    {
        labTitle = transform.Find("title").GetComponent<Text>();
        btnIsCooper = labTitle.transform.Find("isCooperation").GetComponent<ButtonExtend>();
        cooperitem = transform.Find("CooperItem").GetComponent<CooperItem>();
        btnRefesh = labTitle.transform.Find("btnRefesh").GetComponent<ButtonExtend>();
        togAttention = labTitle.transform.Find("Toggle").GetComponent<Toggle>();

        cooperitem.Init();
        cooperitem.gameObject.SetActive(false);

        btnIsCooper.onClick.AddListener(() =>
        {
            GetObject<IndustryInfo>().ShowIsCoomperationPanel();
        });

        // Needs at least one of collectable "300"; with it, a confirm dialog appears, and only its
        // first button refreshes this company's offer and redraws.
        btnRefesh.onClick.AddListener(() => {
            //邀请函不足
            if(play.GetCollectNum("300")<1)
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "邀请函不足,可从拍卖行购得",  new string[] { "确定" }, new UnityAction[] {() =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                } });
            }
            else
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "将消耗一个邀请函，是否确认使用", new string[] { "确定", "取消" }, new UnityAction[] { () =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                    play.coompManage.RefeshComCooomperation(com.typeid);
                    ShowView(com);
                },() =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                } });
                
            }
        });

        togAttention.onValueChanged.AddListener((bool bo) =>
        {
            play.setting.CooperationAttention = bo;
        });
    }

    public void ShowView(Company com)
    {
        this.com = com;

        if (play == null)
        {
            itemConfig = new XmlData("Item");
            config = new XmlData("Stocktech");
            play = GetObject<PlayerInfo>();
        }


        bool isOpen = play.unLockManage.GetUnLockState("2");
        labTitle.text = "商务合作" + (!isOpen ? "(" + play.unLockManage.GetOpenPlayTime("2") + ")" : "");
        btnIsCooper.gameObject.SetActive(isOpen);
        btnRefesh.gameObject.SetActive(isOpen);
        togAttention.gameObject.SetActive(isOpen);
        cooperitem.gameObject.SetActive(isOpen);

        // Syncs the toggle with the saved setting; its change listener writes the same value back.
        togAttention.isOn = play.setting.CooperationAttention;

        int charm = play.GetCharm();
        //查看是否有可合作
        string id = play.coompManage.GetNowUnCoomperation(com.typeid);
        //有合作
        if (isOpen && id != "")
        {
            string name = config[id]["name"];
            string value = config[id]["value"];
            string desc = config[id]["desc"];
            string charmneed = config[id]["needcharm"];
            int money = MyConvert.StringToInt(config[id]["price"]);
            // Price is scaled by rangeNum as a percentage and rounded, e.g. price 5000 with
            // rangeNum 120 gives 5000 * 0.01 * 120 = 6000.
            money = (int)Mathf.Round(money * 0.01f * play.coompManage.rangeNum);
            string itemid = config[id]["itemid"];


            string itemname = itemConfig[itemid]["name"];
            string iocnName = config[id]["icon"];
            // desc is a format string taking the item name as {0} and the value as {1}; the charm
            // flag is true when the player's charm meets needcharm.
            cooperitem.InitView(GameCenter.Single.LoadCooperIocn(iocnName), name, string.Format(desc, itemname, value), ToolExent.ToUnitString(money, ""), charmneed, false, MyConvert.StringToInt(charmneed) <= charm, () => 
            {
                play.coompManage.StartCoomperation(com.typeid, id);
                ShowView(com);
            });
        }
        else
        {
            cooperitem.gameObject.SetActive(false);
        }

    }
}

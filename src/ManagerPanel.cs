/*
 * Lists the managers currently in the talent market and lets the player hire one. The
 * parameterless InitShowView hires with no company, rebuilds the list after each hire and uses the
 * shared Bottom bar's back button. The Company overload remembers the company, offers a paid
 * refresh of the market, colours each charm requirement against the player's charm, and asks for
 * confirmation when the manager's company type differs. Both overloads resolve PlayerInfo lazily,
 * and the refresh handler uses the com stored by the Company overload.
 */
using DG.Tweening;
using UnityEngine;
using static ObjectManage;
using UnityEngine.Events;
using System;
using MellaZo;
using UnityEngine.UI;

public class ManagerPanel : PopupUIbase
{
    public ItemManage<ManagerItemPanel> itemlist;
    ButtonExtend btnBack;
    Text labTitle, labBottomTitile;
    PlayerInfo play;
    TimeAction bidAction;
    ButtonExtend Btnrefresh;
    Toggle togAttention;
    private int refreshMoney;
    Company com;
    public override void Init()
    {
        base.Init();
        uiType = type.right;
        // The refresh cost is read once, from the talent_refresh entry of the DefaultValue config,
        // so it stays fixed for the life of the panel.
        refreshMoney = new XmlData("DefaultValue")["talent_refresh"]["value"].StringToInt();
        togAttention = transform.Find("Toggle").GetComponent<Toggle>();
        Btnrefresh = transform.Find("refresh").GetComponent<ButtonExtend>();
        labBottomTitile = transform.parent.Find("Bottom/Text").GetComponent<Text>();
        btnBack = transform.parent.Find("Bottom/Back").GetComponent<ButtonExtend>();
        labTitle = transform.Find("Text").GetComponent<Text>();
        // The row template under Content is passed to ItemManage as its prefab and then hidden, so
        // only the rows made from it are visible.
        itemlist = new ItemManage<ManagerItemPanel>(transform.Find("Scroll View/Viewport/Content").Find("ManagerPanel").GetComponent<ManagerItemPanel>());
        itemlist.prefabItem.HideView();
        Btnrefresh.onClick_AddListener(delegate
        {
            GM.GetObject<HintPanel>().ShowHint("", "刷新将消耗公司资金" + refreshMoney.ToString(), new string[2] { "确定", "取消" }, new UnityAction[] { () =>
            {
                GM.GetObject<HintPanel>().HideView();
                // Funds must exceed the cost. With exactly the cost available, for example 500
                // against 500, the refresh is refused with the insufficient-funds hint.
                if(com.GetAllMoney() <= refreshMoney)
                {
                    GM.GetObject<HintPanel>().ShowHint("", "公司资金不足", new string[1] { "确定" }, new UnityAction[] { () =>
                    {
                        GM.GetObject<HintPanel>().HideView();
                    } });
                    return;
                }
                // After charging, the market is regenerated and the list is rebuilt for the same
                // company, which also shows the panel again.
                com.UseMoney(refreshMoney);
                play.managers.InitTalentMarket();
                InitShowView(com);
            }, () =>
            {
                GM.GetObject<HintPanel>().HideView();
            } });
        });
        OnClickMaskCallback(delegate
        {
            HideView();
        });
        // The toggle writes straight to the settings. InitShowView(Company) sets isOn only after
        // play is assigned, because a change of value fires this listener.
        togAttention.onValueChanged.AddListener((bool bo)=> {
            play.setting.ManagerAttention = bo;
        });
    }
    public void InitShowView()
    {
        if (play == null)//防止外部调用
        {
            play = GetObject<PlayerInfo>();
        }
        itemlist.HideAll();
        labTitle.text = "人才市场";
        // The paid refresh charges the company shown; with none it is not offered.
        Btnrefresh.gameObject.SetActive(false);
        // Each row's closure captures manager, which is declared inside the loop body, so every
        // row hires its own entry rather than the last one.
        for (int i = 0; i < play.managers.talent.Count; i++)
        {
            ManagerItemPanel item = itemlist.Instantiate();
            SaveDataPacket.ManagerData manager = play.managers.talent[i];
            // The ability text is the description of the manager's passive skill followed by the
            // manager's value as a percentage; a Value of 10 gives "<desc> 10%".
            string passive = play.managers.SkillConfig[play.managers.ManagerConfig[manager.Id]["passive"]]["desc"] +" "+ manager.Value + "%";
            string name = play.managers.ManagerConfig[manager.Id]["name"] + "    " + play.managers.ManagerConfig[manager.Id]["level"];
            string needCharm = play.managers.ManagerConfig[manager.Id]["needcharm"];
            string like = "工资:" + manager.Likeid.ToUnitString() + " / 天\n魅力值需求:" + needCharm;
            string headicon = play.managers.ManagerConfig[manager.Id]["icon"];
            item.InitShowView(GameCenter.Single.LoadHeadIcon(headicon), name, passive, like, delegate
            {
                // Hires without a company. The list is then rebuilt so it shows the market as it
                // stands after the call, and the panel stays open.
                play.managers.OfficeManager(manager,null);

                InitShowView();
            });
        }
        ShowView();
        btnBack.transform.parent.gameObject.SetActive(true);
        labBottomTitile.text = "人才市场";
        GameCenter.Single.homeFrame.SetButton(false);
        // The Bottom back button is shared, so old listeners are removed before this panel's close
        // action is attached.
        btnBack.onClick_RemoveAllListener();
        btnBack.onClick_AddListener(delegate
        {
            btnBack.transform.parent.gameObject.SetActive(false);
            HideView();
        });
    }
    public void InitShowView(Company com)
    {
        this.com = com;
        if (play == null)//防止外部调用
        {
            play = GetObject<PlayerInfo>();
        }
        itemlist.HideAll();
        labTitle.text = "人才市场";
        Btnrefresh.gameObject.SetActive(true);
        togAttention.isOn = play.setting.ManagerAttention;
        int charm = play.GetCharm();
        for (int i = 0; i < play.managers.talent.Count; i++)
        {
            ManagerItemPanel item = itemlist.Instantiate();
            SaveDataPacket.ManagerData manager = play.managers.talent[i];
            string passive = play.managers.SkillConfig[play.managers.ManagerConfig[manager.Id]["passive"]]["desc"] +" "+ manager.Value + "%";
            string name = play.managers.ManagerConfig[manager.Id]["name"] + "    " + play.managers.ManagerConfig[manager.Id]["level"];
            string needCharm = play.managers.ManagerConfig[manager.Id]["needcharm"];
            // needcharm must parse as an integer, or int.Parse throws. The requirement turns red
            // when the player's charm is lower: charm 80 against 100 is red, and 100 against 100
            // is black.
            string color = ColorUtility.ToHtmlStringRGBA((charm >= int.Parse(needCharm)) ? ConfigColor.Black : ConfigColor.red);
            // ToHtmlStringRGBA returns hex digits without a leading hash, which is why # is added
            // inside the color tag.
            string like = "工资:" + manager.Likeid.ToUnitString() + " / 天\n<color=#"+ color + ">魅力值需求:" + needCharm + "</color>";
            string headicon = play.managers.ManagerConfig[manager.Id]["icon"];
            item.InitShowView(GameCenter.Single.LoadHeadIcon(headicon), name, passive, like, delegate
            {
                // A manager whose company type differs from com.typeid can still be hired, but
                // only after the warning is confirmed. On success the industry info view is
                // refreshed before the panel closes.
                if (manager.Company != com.typeid)
                {
                    GM.GetObject<HintPanel>().ShowHint("", "公司类型不匹配,特殊效果将失效", new string[2] { "确定", "取消" }, new UnityAction[] { () =>
                       {
                           GM.GetObject<HintPanel>().HideView();
                           if (play.managers.OfficeManager(manager,com))
                           {
                               GetObject<IndustryInfo>().RefreshView();
                               HideView();
                           }
                       }, () =>
                       {
                           GM.GetObject<HintPanel>().HideView();
                       } });
                    return;
                }
                // OfficeManager reports success; when it returns false, the panel stays open.
                if (play.managers.OfficeManager(manager,com))
                {
                    HideView();
                }
            });
        }
        ShowView();
        GameCenter.Single.homeFrame.SetButton(false);
    }
    public override void HideView()
    {
        base.HideView();
    }
}

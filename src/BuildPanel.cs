/*
 * Right-side panel that lists properties offered for purchase or, in a second mode, the properties
 * the player owns. InitBuyBuild and InitBuyView build rows from buildManage's ShowID list, pricing
 * each as the table price scaled by today's fee percentage, and a purchase goes through a
 * confirmation hint before the list is rebuilt. InitSellOrSellView lists BuyID with a sell action
 * and a hook into BuildChangeSllot for assigning a company. The comid field keeps the company from
 * the last InitBuyBuild call so RefreshView and the refresh button rebuild the same list.
 */
using MellaZo;
using SaveDataPacket;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BuildPanel : PopupUIbase
{
    public ItemManage<BuildItem> buildItem;
    ButtonExtend btnBack;
    UnityEngine.UI.Text labTitle;
    UnityEngine.UI.Text labinfo;

    PlayerInfo play;


    private BuildChangeSllot sllotPanel;

    private XmlData xmldata;
    /// <summary>
    /// Set to InitBuyView by both buy builders and to InitSellOrSellView by the owned view.
    /// </summary>
    UnityAction Refresh;
    UnityEngine.UI.Toggle togAttention;
    UnityEngine.UI.Text labDes;
    /// <summary>
    /// Rebuilds the buy list for the last comid without calling ShowView again.
    /// </summary>
    public override void RefreshView()
    {
        base.RefreshView();
        InitBuyBuild(comid, true);
    }

    /// <summary>
    /// 刷新按钮
    /// </summary>
    ButtonExtend btnRefesh;
    /// <summary>
    /// Company id passed to the last InitBuyBuild call; InitBuyView leaves it unchanged.
    /// </summary>
    string comid;
    public override void Init()
    {
        base.Init();
        uiType = type.right;
        togAttention = transform.Find("Toggle").GetComponent<UnityEngine.UI.Toggle>();
        // The toggle writes straight into play.setting.BuildAttention; the build methods set isOn
        // from that same setting, so a listener call caused by them writes back the stored value.
        togAttention.onValueChanged.AddListener((bool bo) =>
        {
            play.setting.BuildAttention = bo;
        });
        labinfo = transform.Find("info").GetComponent<UnityEngine.UI.Text>();
        labTitle = transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
        labDes = transform.Find("dec").GetComponent<UnityEngine.UI.Text>();
        buildItem = new ItemManage<BuildItem>(transform.Find("Scroll View/Viewport/Content").Find("BuildItem").GetComponent<BuildItem>());
        // The template row is hidden so only instantiated rows appear.
        buildItem.prefabItem.HideView();
        xmldata = new XmlData("Company");

        OnClickMask += HideView;
        btnRefesh = transform.Find("Button").GetComponent<ButtonExtend>();
        // Refreshing costs one of item "301". With none owned only a notice appears; otherwise,
        // after confirmation, the offers for comid are regenerated and the list is rebuilt in
        // place without ShowView.
        btnRefesh.onClick_AddListener(() =>
        {
            if (play.GetCollectNum("301") < 1)
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "商铺邀请函不足,可从拍卖行购得", new string[] { "确定" }, new UnityAction[] { () => {

                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                } });
                return;
            }
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "将消耗一个商铺邀请函，是否确认使用", new string[] { "确定", "取消" }, new UnityAction[]{()=>{

                ObjectManage.GM.GetObject<HintPanel>().HideView();
                play.buildManage.RefeshBuild(comid);
                InitBuyBuild(comid, false);
            },()=>{
            ObjectManage.GM.GetObject<HintPanel>().HideView();}});
        });
    }

    /// <summary>
    /// isShow false rebuilds in place without ShowView, as RefreshView and the refresh button use
    /// it.
    /// </summary>
    public void InitBuyBuild(string comid, bool isShow = true)
    {
        this.comid = comid;
        if (play == null)
        {
            play = this.GetObject<PlayerInfo>();
        }
        
        buildItem.HideAll();
        Refresh = InitBuyView;
        labTitle.text = "商铺中心";
        togAttention.gameObject.SetActive(true);
        togAttention.isOn = play.setting.BuildAttention;
        labinfo.text = "";
        for (int i = 0; i < play.buildManage.GetBuildData().ShowID.Count; i++)
        {
            BuildItem row = buildItem.Instantiate();
            BuildData data = play.buildManage.GetBuildData().ShowID[i];
            string address = play.buildManage.GetAddressString(data);
            string icon = play.buildManage.houseData[data.Id]["icon"];
            int room = MyConvert.StringToInt(play.buildManage.houseData[data.Id]["room"]);
            int price = MyConvert.StringToInt(play.buildManage.houseData[data.Id]["price"]);
            // The table price is scaled by TodayFee as a percentage and truncated to int: a base
            // of 1500 with TodayFee 80 gives about 1200, and the cast drops any fraction.
            price = (int)(price * 0.01f * play.buildManage.GetBuildData().TodayFee);
            row.InitShowBuy(GameCenter.Single.LoadBuildIcon(icon), room, address, price, data.IsSell,
                () =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "是否确定购买", new string[] { "确定", "取消" }, new UnityAction[]{()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                    // The purchase is tied to comid, then the list is rebuilt and shown again.
                    play.buildManage.BuyBuildData(data,comid);
                    InitBuyBuild(comid);}
                    ,()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                    }});
                });
        }
        if (isShow)
            ShowView();
        labDes.gameObject.SetActive(false);
    }

    /// <summary>
    /// 初始化购买界面
    /// </summary>
    public void InitBuyView()
    {
        if (play == null)
        {
            play = this.GetObject<PlayerInfo>();
        }
        
        buildItem.HideAll();
        Refresh = InitBuyView;
        labTitle.text = "商铺中心";
        togAttention.gameObject.SetActive(true);
        togAttention.isOn = play.setting.BuildAttention;
        labinfo.text = "(已购买" + play.buildManage.GetBuildData().BuyID.Count + ")";
        for (int i = 0; i < play.buildManage.GetBuildData().ShowID.Count; i++)
        {
            BuildItem row = buildItem.Instantiate();
            BuildData data = play.buildManage.GetBuildData().ShowID[i];
            string address = play.buildManage.GetAddressString(data);
            string icon = play.buildManage.houseData[data.Id]["icon"];
            int room = MyConvert.StringToInt(play.buildManage.houseData[data.Id]["room"]);
            float price = MyConvert.StringToInt(play.buildManage.houseData[data.Id]["price"]);
            price = price * 0.01f * play.buildManage.GetBuildData().TodayFee;
            row.InitShowBuy(GameCenter.Single.LoadBuildIcon(icon), room, address, price, data.IsSell,
                () =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "是否确定购买", new string[] { "确定", "取消" }, new UnityAction[]{()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                    play.buildManage.BuyBuildData(data, "");
                    InitBuyView();}
                    ,()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                    }});
                });
        }

        ShowView();
        labDes.gameObject.SetActive(false);
    }

    /// <summary>
    /// 出售或则分配房产
    /// </summary>
    public void InitSellOrSellView()
    {
        // Registers this method as the assignment popup's hide callback, so the owned list
        // rebuilds after that popup closes.
        sllotPanel.OnHideViewCallback(InitSellOrSellView);
        if (play == null)
        {
            play = this.GetObject<PlayerInfo>();
        }
        Refresh = InitSellOrSellView;
        buildItem.HideAll();
        labTitle.text = "房产";
        togAttention.gameObject.SetActive(false);
        labinfo.text = "(已购买" + play.buildManage.GetBuildData().BuyID.Count + ")";
        buildItem.HideAll();
        for (int i = 0; i < play.buildManage.GetBuildData().BuyID.Count; i++)
        {
            BuildItem row = buildItem.Instantiate();
            BuildData data = play.buildManage.GetBuildData().BuyID[i];
            string address = play.buildManage.GetAddressString(data);
            string icon = play.buildManage.houseData[data.Id]["icon"];
            int room = MyConvert.StringToInt(play.buildManage.houseData[data.Id]["room"]);
            float price = MyConvert.StringToInt(play.buildManage.houseData[data.Id]["price"]);
            price = price * 0.01f * play.buildManage.GetBuildData().TodayFee;
            // A null or empty Com shows the idle label; otherwise the company name from the table.
            string comname = data.Com == "" || data.Com == null ? "闲置" : xmldata[data.Com]["name"] + "公司";
            row.InitShowSell(GameCenter.Single.LoadBuildIcon(icon), room, address, price, comname,
                () =>
                {
                    // The confirmation text quotes buildManage.houseFee as the percentage fee
                    // taken on sale; after confirming, the property is sold and the list rebuilt.
                    ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "无住处的员工将在次日辞职，\n出售后将抽取" + play.buildManage.houseFee + "%的中介费\n是否确实出售", new string[] { "确定", "取消" }, new UnityAction[]{()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                    play.buildManage.SellBuildData(data);
                    InitSellOrSellView();}
                    ,()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                    }});
                }, () =>
                {
                    sllotPanel.ShowPanelView(data);
                    InitSellOrSellView();
                });
        }
        // The empty-state description is shown only when nothing is owned.
        labDes.gameObject.SetActive(play.buildManage.GetBuildData().BuyID.Count == 0);
        ShowView();
        btnBack.transform.parent.gameObject.SetActive(true);
        GameCenter.Single.homeFrame.SetButton(false);
        btnBack.onClick_RemoveAllListener();
        btnBack.onClick_AddListener(() =>
         {
             HideView();
         });
    }
    public override void HideView()
    {
        // The active state is read before base.HideView changes it.
        bool isShow = IsActive();
        base.HideView();
        // Closing this screen also refreshes IndustryInfo, so changes to property counts show
        // there; hiding it when already closed refreshes nothing.
        if (isShow)
        {
            this.GetObject<IndustryInfo>().RefreshView();
        }
    }


}

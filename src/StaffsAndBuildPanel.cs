/*
 * Lists a company's branch buildings with a sell button on each and a buy button at the end.
 * StaffsAndBuildPanel reads the buildings from buildManage and fills one SABBuildItem row per
 * building. After a confirmed sale it rebuilds itself and refreshes IndustryInfo. With no
 * buildings it closes and shows a hint instead.
 */
using MellaZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;





public class SABBuildItem : BaseGmManage
{
    Text labStaffsNum;
    Text labAddress;
    Text labprice;
    Image buildIcon;
    ButtonExtend btnSell;

    public override void Init()
    {
        base.Init();
        buildIcon = transform.Find("Image").GetComponent<Image>();
        labStaffsNum = transform.Find("roomNum").GetComponent<Text>();
        labAddress = transform.Find("address").GetComponent<Text>();
        labprice = transform.Find("price").GetComponent<Text>();
        btnSell = transform.Find("Button").GetComponent<ButtonExtend>();
    }

    /// <summary>
    /// Removes the old listeners before adding the new one, so a row bound before keeps only the
    /// current sell action.
    /// </summary>
    public void InitShowSell(Sprite icon, int room, string address, int price, UnityAction action)
    {
        labStaffsNum.text = "容纳员工:" + room + "个";
        labAddress.text = "地址:" + address;
        buildIcon.sprite = icon;
        labprice.text = "总价:" + ToolExent.ToUnitString(price);
        btnSell.onClick_RemoveAllListener();
        btnSell.onClick_AddListener(action);
        btnSell.interactable = true;
        btnSell.transform.GetChild(0).GetComponent<Text>().text = "出售";
    }
}



public class StaffsAndBuildPanel : PopupUIbase
{
    ButtonExtend btnBuyBuild;
    ItemManage<SABBuildItem> builditem;

    PlayerInfo player;
    Company com;

    public override void Init()
    {
        base.Init();
        builditem = new ItemManage<SABBuildItem>(transform.Find("build/Viewport/Content").
            Find("BuildItem").GetComponent<SABBuildItem>());
        btnBuyBuild = transform.Find("build/Viewport/Content").Find("buyBuild").GetComponent<ButtonExtend>();
        btnBuyBuild.onClick_AddListener(() =>
        {
            GetObject<IndustryInfo>().buildPanel.InitBuyBuild(com.typeid, true);
            player.unLockManage.SetShowFirstTips("17");
        });

        // Clicking the mask closes the panel.
        OnClickMask += HideView;
    }

    public void ShowView(Company com)
    {
        this.com = com;
        if (player == null)
        {
            player = GetObject<PlayerInfo>();
        }
        var houses = player.buildManage.GetAllComBuild(com.typeid);
        // With zero buildings the panel hides itself and no rows are built.
        if (houses.Count == 0)
        {
            HideView();
            GetObject<HintPanel>().ShowHint("提示", "暂未购置分店", new string[] { "确定" }, new UnityAction[] {
                ()=>{
                    GetObject<HintPanel>().HideView();
                } });
            return;
        }
        // Hides the existing rows before filling, so rows from a previous company or sale are not
        // left visible.
        builditem.HideAll();
        for (int i = 0; i < houses.Count; i++)
        {
            var house = houses[i];
            SABBuildItem item = builditem.Instantiate();
            string spName = player.buildManage.houseData[house.Id]["icon"];
            int room = MyConvert.StringToInt(player.buildManage.houseData[house.Id]["room"]);
            int price = MyConvert.StringToInt(player.buildManage.houseData[house.Id]["price"]);
            // TodayFee is applied as a percentage and the result is truncated, e.g. price 1000
            // with TodayFee 80 gives 1000 * 0.01 * 80 = 800.
            price = (int)(price * 0.01f * player.buildManage.GetBuildData().TodayFee);
            string address = player.buildManage.GetAddressString(house);
            // house is declared inside the loop, so each row's handler sells its own building.
            item.InitShowSell(GameCenter.Single.LoadBuildIcon(spName), room, address, price, () =>
            {
                // The confirmation text includes the houseFee percentage taken on a sale.
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "无住处的员工将在次日辞职，\n出售后将抽取" + player.buildManage.houseFee+"%的中介费\n是否确实出售", new string[] { "确定", "取消" }
                 , new UnityAction[] {
() =>{
   ObjectManage.GM.GetObject<HintPanel>().HideView();
                        player.buildManage.SellBuildData(house);
                        // Rebuilds the list after the sale. If that was the last building, this
                        // closes the panel and shows the empty hint.
                        ShowView(this.com);
                        GetObject<IndustryInfo>().RefreshView();
},
() =>{
                ObjectManage.GM.GetObject<HintPanel>().HideView();

}});
            });
        }

        // Rows are added during the loop, so the buy button is moved to the end to stay after
        // them.
        btnBuyBuild.transform.SetAsLastSibling();
        ShowView();
    }

}

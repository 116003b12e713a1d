/*
 * Row showing one raw material for a company. Init caches the child widgets and hides the buy
 * button. InitMakeNeed then fills the name, icon, stock, price, price trend and addition
 * percentage from the Item table and PlayerInfo.
 */
using System;
using System.Xml.Serialization;
using MellaZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using SaveDataPacket;
/// <summary>
/// 界面脚本
/// </summary>
public class RawItem : BaseGmManage
{
    private Text name;
    private Text num;
    private Text price;
    private Text trend;
    private Text addtion;
    private ButtonExtend btnBuy;
    private MakeNeedItem item;
    private string itemID;
    private string itemName;
    private Image icon;
    /// <summary>
    /// 初始化方法
    /// </summary>
    public override void Init()
    {
        base.Init();
        name = transform.Find("name").GetComponent<Text>();
        num = transform.Find("num").GetComponent<Text>();
        price = transform.Find("price").GetComponent<Text>();
        trend = transform.Find("trend").GetComponent<Text>();
        btnBuy = transform.Find("Button").GetComponent<ButtonExtend>();
        icon = transform.Find("icon").GetComponent<Image>();
        addtion = transform.Find("addtion").GetComponent<Text>();
        btnBuy.gameObject.SetActive(false);
    }

    public void InitMakeNeed(string makeneed, Company com)
    {
        var play = GetObject<PlayerInfo>();
        num.text = play.packet.getNum(makeneed).ToUnitString();
        itemID = makeneed;
        XmlData itemData = new XmlData("Item");
        name.text = itemData[makeneed]["name"];
        var add = play.GetMakeByRawMoneyAddition(itemID, com.typeid);
        // A factor of exactly 1 shows "0". Otherwise the excess becomes a percentage, so 1.15
        // shows "15.00%".
        addtion.text = add == 1 ? "0" : ((add - 1) * 100).ToString("F2") + "%";
        itemName = name.text;
        icon.gameObject.SetActive(true);
        icon.sprite = GameCenter.Single.LoadItemIcon(itemData[makeneed]["icon"]);
        var spread = play.GetItemSpread(itemID);

        trend.text = spread.ToString("F0");
        // A positive spread is shown in red with an explicit plus sign, a negative one in green,
        // and zero in black.
        if (spread > 0)
        {
            trend.color = ConfigColor.red;
            trend.text = "+" + spread.ToString("F0");
        }
        else if (spread < 0)
        {
            trend.color = ConfigColor.greenColor;

        }
        else
        {
            trend.color = ConfigColor.Black;
        }
        // When the item has a buy price above zero, the company-specific buy price is shown.
        // Otherwise the sell price is shown.
        if (play.GetItemBuyPrice(makeneed) > 0)
        {
            price.text = play.GetItemBuyPrice(makeneed, com.typeid).ToString("F0");
        }
        else
        {
            price.text = play.GetItemSellPrice(makeneed, com.typeid).ToString("F0");
        }
    }
}

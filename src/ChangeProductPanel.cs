/*
 * Popup listing the products of the industry's company type, in recipe mode (materials plus
 * processing cost) or sell mode (stock and sell price). It reuses ChangeProductItem cards by
 * index. Choosing a card deselects the old one, applies a new product id to the Industry and
 * closes the popup. A click on the mask closes too, calling OnSelect(true) only if the choice
 * changed during this showing.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChangeProductPanel : PopupUIbase
{
    private ChangeProductItem prefabItem;
    public ChangeProductItem nowSelect;
    private List<ChangeProductItem> items;
    private PlayerInfo play;


    public UnityEngine.Events.UnityAction<bool> OnSelect;
    public string selectID = "";
    public bool isSell;
    public override void Init()
    {
        base.Init();
        OnClickMaskCallback(() =>
        {
            if (selectID != "")
            {
                OnSelect(true);
            }
            HideView();
        });
        prefabItem = transform.GetChild(0).GetChild(0).GetChild(0).Find("ChangItem").GetComponent<ChangeProductItem>();

        items = new List<ChangeProductItem>();
        prefabItem.HideView();

        comData = new MellaZo.XmlData("Company");
        itemData = new MellaZo.XmlData("Item");

    }
    private MellaZo.XmlData comData;
    private MellaZo.XmlData itemData;
    private Industry industry;
    /// <summary>
    /// selectID is reset on each opening, so the mask callback reports only choices made in this
    /// session.
    /// </summary>
    public void ShowView(Industry industry, bool isSell = false)
    {
        this.isSell = isSell;
        this.industry = industry;
        selectID = "";
        RefreshView();
        base.ShowView();
    }

    public void RefreshView()
    {

        HideAll();
        play = GetObject<PlayerInfo>();
        for (int i = 0; i < play.SatManage.products[industry.com.typeid].Count; i++)
        {

            string itemName = itemData[play.SatManage.products[industry.com.typeid][i]]["name"];
            string ID = play.SatManage.products[industry.com.typeid][i];
            ChangeProductItem productItem;
            if (!isSell)
            {

                // Cards are pooled by index: index i reuses items[i] or clones and initializes a
                // new one.
                if (i >= items.Count)
                {
                    GameObject go = GameObject.Instantiate(prefabItem.gameObject);

                    productItem = go.GetComponent<ChangeProductItem>();
                    productItem.transform.SetParent(prefabItem.transform.parent, false);
                    productItem.Init();
                    items.Add(productItem);
                }
                else
                {
                    productItem = items[i];
                }
                // makeneed is a ';' list of "id|amount" pairs, each turned into "name x amount".
                // Pairs whose id is "-1" are skipped. The extra last slot holds the processing
                // cost, which is makecost times the player's cost addition.
                string[] material = itemData[play.SatManage.products[industry.com.typeid][i]]["makeneed"].Split(';');
                string[] needs = new string[material.Length + 1];
                for (int k = 0; k < material.Length; k++)
                {
                    string[] split = material[k].Split('|');
                    if (split[0] == "-1")
                        continue;
                    needs[k] = itemData[split[0]]["name"] + "x" + MellaZo.MyConvert.StringToFloat(split[1]);
                }

                needs[material.Length] = "加工成本:" + (MellaZo.MyConvert.StringToFloat(itemData[ID]["makecost"]) *
                    GetObject<PlayerInfo>().GetMakeCostAddition(ID, industry.com.typeid));
                productItem.SetText(itemName, itemData[ID]["icon"], needs);

                // ID and productItem are declared inside the loop, so each closure captures its
                // own card and product. Picking the current product only deselects, re-marks the
                // card and closes.
                productItem.OnSelect = () =>
                {
                    nowSelect.CancelSelect();
                    if (ID != industry.productId)
                    {
                        selectID = ID;
                        industry.SetProductId(ID);
                    }

                    nowSelect = productItem;
                    HideView();
                };

                // The industry's current product becomes nowSelect and is highlighted without
                // firing OnSelect.
                if (industry.productId == play.SatManage.products[industry.com.typeid][i])
                {
                    nowSelect = productItem;
                    productItem.OnClick(false);
                }
            }
            else
            {
                if (i >= items.Count)
                {
                    GameObject go = GameObject.Instantiate(prefabItem.gameObject);

                    productItem = go.GetComponent<ChangeProductItem>();
                    productItem.transform.SetParent(prefabItem.transform.parent, false);
                    productItem.Init();
                    items.Add(productItem);
                }
                else
                {
                    productItem = items[i];
                }
                // Sell mode passes the stock count and the unit sell price, both with no decimals,
                // with isSell true so SetText puts the stock in the label.
                productItem.SetText(itemName, itemData[ID]["icon"], new string[] {
                    GetObject<PlayerInfo>().packet.getNum(ID).ToString("F0"),
                    "单价:"+ GetObject<PlayerInfo>().GetItemSellPrice(ID,industry.com.typeid).ToString("F0") }, true);

                productItem.OnSelect = () =>
                {
                    nowSelect.CancelSelect();
                    if (ID != industry.productId)
                    {
                        selectID = ID;
                        industry.SetProductId(ID);

                    }
                    nowSelect = productItem;
                    HideView();
                };
                if (industry.productId == play.SatManage.products[industry.com.typeid][i])
                {
                    nowSelect = productItem;
                    productItem.OnClick(false);
                }
            }
            productItem.ShowView();
        }
    }

    /// <summary>
    /// Hides every pooled card; RefreshView shows again only as many as the product list has.
    /// </summary>
    public void HideAll()
    {
        for (int i = 0; i < items.Count; i++)
        {
            items[i].HideView();
        }
    }
}

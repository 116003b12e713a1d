/*
 * Popup that lists one BuyRawItem row for each raw id that is also in the allowed material array,
 * remembers each row's chosen count in itemNum, and buys every row at once. InitView stores the
 * inputs and forces a full rebuild. RefreshView either rebuilds the pooled rows or, when the list
 * size is unchanged, only re-prices the visible ones. The buy button charges nothing unless the
 * company can afford the sum of all row totals.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuyRawPanel : PopupUIbase
{
    private BuyRawItem prafabItem;
    private List<BuyRawItem> itemList;
    private string[] material;
    private List<string> rawlist;
    private PlayerInfo play;
    private PlayerInfo player
    {
        get
        {
            if (play == null)
            {
                play = GetObject<PlayerInfo>();
            }

            return play;
        }
        set
        {
            play = value;
        }
    }
    private ButtonExtend btnCancel;
    private bool isfirst;
    public override void Init()
    {
        base.Init();

        // The template row stays hidden; rows are cloned from it under the same parent.
        prafabItem = transform.Find("Scroll View/Viewport").Find("Content/BuyRawItem").GetComponent<BuyRawItem>();
        prafabItem.HideView();
        rawlist = new List<string>();
        itemList = new List<BuyRawItem>();
        btnBuy = transform.Find("btnbuy").GetComponent<ButtonExtend>();

        btnCancel = transform.Find("btnCancel").GetComponent<ButtonExtend>();
        btnCancel.onClick_AddListener(() =>
        {
            HideView();
        });
        btnBuy.onClick_AddListener(() =>
        {
            // Sums every pooled row, hidden ones included. Those were zeroed by InitValue during
            // the rebuild, so they add nothing.
            float allPrice = 0;
            for (int i = 0; i < itemList.Count; i++)
            {
                allPrice += itemList[i].GetAllPrice();
            }
            if (allPrice > company.GetAllMoney())
            {
                GetObject<HintPanel>().ShowHint("提示", "公司资金不足，无法全部采购", new string[] { "确定" }, new UnityEngine.Events.UnityAction[] { () => { GetObject<HintPanel>().HideView(); } });
            }
            else
            {
                // Each row charges its own total; after all purchases the RefreshIndustryInfo
                // callback is invoked with false before closing.
                for (int i = 0; i < itemList.Count; i++)
                {
                    itemList[i].BuyRaw();

                }
                RefreshIndustryInfo(false);
                HideView();

            }


        });
        itemNum = new Dictionary<string, int>();
        OnShowViewCallback(() =>
        {
         
            isfirst = true;
            // While the guide step is below 4, the guide points at the first row's +1 button. That
            // row's OnGuide then moves the guide to the buy button.
            if (player.unLockManage.GetGuideStep() < 4)
            {
               
                GetObject<Guide>().ShowGuide(itemList[0].btnAdd1.transform as RectTransform);
                itemList[0].OnGuide = () =>
                {
                    GetObject<Guide>().ShowGuide(btnBuy.transform as RectTransform);
                };
            }
        });

    }
    private ButtonExtend btnBuy;
    public UnityEngine.Events.UnityAction<bool> RefreshIndustryInfo;

    Company company;
    /// <summary>
    /// Count chosen per raw id, written by each row's callback, so rebuilt rows get their earlier
    /// value back; InitView clears it.
    /// </summary>
    Dictionary<string, int> itemNum;

    public void InitView(string[] material, List<string> rawList, string typeid, Company com)
    {
        this.material = material;
        this.rawlist = rawList;
        this.typeid = typeid;
        company = com;

        itemNum.Clear();
        // -1 never equals a list count, so the next RefreshView always does a full rebuild.
        nowcount = -1;
        RefreshView();
        ShowView();
    }

    private int nowcount = 0;        //当前显示数量
    public void RefreshView()
    {
        // A change in list size triggers a rebuild: every row is hidden and reset, then ids that
        // pass JudgeCanBuy get a free pooled row or a new clone.
        if (nowcount != rawlist.Count)
        {
            nowcount = rawlist.Count;
            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].HideView();
                itemList[i].InitValue();
            }
            for (int i = 0; i < rawlist.Count; i++)
            {
                if (JudgeCanBuy(rawlist[i]))
                {
                    BuyRawItem item = GetDisableItem();
                    int num = 0;
                    if (itemNum.ContainsKey(rawlist[i]))
                        num = itemNum[rawlist[i]];

                    if (item != null)
                    {
                        item.InitShowView(rawlist[i], company, num, (id, n) =>
                        {
                            itemNum[id] = n;
                        });
                        item.ShowView();
                    }
                    else
                    {
                        // A fresh clone needs Init, which finds its child widgets, before
                        // InitShowView can fill them; a reused row was already initialized.
                        item = GameObject.Instantiate(prafabItem.gameObject).GetComponent<BuyRawItem>();

                        item.transform.SetParent(prafabItem.transform.parent, false);
                        item.transform.localScale = Vector3.one;
                        item.Init();
                        item.ShowView();
                        item.InitShowView(rawlist[i], company, num, (id, n) =>
                        {
                            itemNum[id] = n;
                        });
                        itemList.Add(item);
                    }

                }

            }
        }
        else
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].IsActive())
                {
                    itemList[i].RefreshView();

                }
            }
        }


    }
    string typeid;

    /// <summary>
    /// Returns the first inactive pooled row, or null when every row is in use and the caller must
    /// clone one.
    /// </summary>
    public BuyRawItem GetDisableItem()
    {
        for (int i = 0; i < itemList.Count; i++)
        {

            if (!itemList[i].IsActive())
            {
                return itemList[i];
            }
        }
        return null;
    }

    public override void HideView()
    {
        if (isfirst)
        {
            isfirst = false;
        }
        base.HideView();


    }

    /// <summary>
    /// Linear membership test of the id in the material array; a null array would throw here.
    /// </summary>
    private bool JudgeCanBuy(string id)
    {
        for (int i = 0; i < material.Length; i++)
        {
            if (material[i] == id)
            {
                return true;
            }
        }
        return false;
    }
}

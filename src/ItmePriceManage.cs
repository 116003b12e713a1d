/*
 * Tracks the current and previous buy and sell price of each item, keyed by item id, with the
 * random price ranges read from the Item config. Entries come from the save, or are created on
 * first lookup by GetItem, so an unknown id gets a fresh roll. Account rerolls every known entry
 * each period, and GetItemSpread reports the change since the previous roll. Save copies the
 * entries into an array for persisting.
 */
using System;
using System.Collections.Generic;
using MellaZo;

public class ItmePriceManage 
{
    private PlayerInfo player;

    private Dictionary<string, SaveDataPacket.ItemPrice> itemPrices;

    private MellaZo.XmlData data;

    public ItmePriceManage(PlayerInfo player)
    {
        this.player = player;
        this.data = new MellaZo.XmlData("Item");
        this.itemPrices = new Dictionary<string, SaveDataPacket.ItemPrice>();
    }

    public ItmePriceManage( PlayerInfo player,Google.Protobuf.Collections.RepeatedField<SaveDataPacket.ItemPrice> sdata)
    {
        this.player = player;
        this.data = new MellaZo.XmlData("Item");
        this.itemPrices = new Dictionary<string, SaveDataPacket.ItemPrice>();
        if (sdata == null)
        {
            return;
        }
        for (int i = 0; i < sdata.Count; i++)
        {
            // Dictionary.Add throws if the save holds two entries with the same Id.
            this.itemPrices.Add(sdata[i].Id, sdata[i]);
        }

    }

    public SaveDataPacket.ItemPrice[] Save()
    {
        SaveDataPacket.ItemPrice[] res = new SaveDataPacket.ItemPrice[itemPrices.Count];
        itemPrices.Values.CopyTo(res, 0);
        return res;
    }

    public void Account()
    {
        string[] keys = new string[itemPrices.Count];
        // The keys are copied first, so the loop writes back through the indexer without
        // enumerating the dictionary it is changing.
        itemPrices.Keys.CopyTo(keys, 0);
        for (int i = 0; i < itemPrices.Count; i++)
        {
            itemPrices[keys[i]] = RefreshPrice(itemPrices[keys[i]]);
        }
    }

    public float GetItemBuyPrice(string id)
    {
        return GetItem(id).BuyPrice;
    }

    public float GetItemSpread(string id)
    {
        // Unlike GetItem, this creates no entry for an unknown id; it returns 0.
        if (!itemPrices.ContainsKey(id))
        {
            return 0;
        }
        float spread;
        SaveDataPacket.ItemPrice price = itemPrices[id];
        // Items not offered for purchase (BuyPrice -1) report the sell-price change instead; e.g.
        // a BuyPrice of 120 after 100 gives 20.
        if (price.BuyPrice == -1)
        {
            // A previous price of 0 means there was no earlier roll, since a fresh record starts
            // at 0, so there is no spread yet.
            if (price.LastsellPrice == 0)
            {
                spread = 0;
            }
            else
            {
                spread = price.SellPrice - price.LastsellPrice;
            }
        }
        else
        {
            if (price.LastbuyPrice == 0)
            {
                spread = 0;
            }
            else
            {
                spread = price.BuyPrice - price.LastbuyPrice;
            }
        }
        return spread;
    }

    public float GetItemSellPrice(string id)
    {
        return GetItem(id).SellPrice;
    }

    public SaveDataPacket.ItemPrice GetItem(string id)
    {
        if (!itemPrices.ContainsKey(id))
        {
            itemPrices.Add(id, InitItemPrice(id));
        }
        return itemPrices[id];
    }

    ///新增一个新的物品价格记录（第一次玩时）
    private SaveDataPacket.ItemPrice InitItemPrice(string id)
    {
        SaveDataPacket.ItemPrice price = new SaveDataPacket.ItemPrice();
        price.Id = id;
        price = RefreshPrice(price);
        return price;
    }
    /// <summary>
    /// 新物品刷新时更新物品的价格
    /// </summary>
    private SaveDataPacket.ItemPrice RefreshPrice(SaveDataPacket.ItemPrice item)
    {
        // Each price column holds "-1" for not offered, or "min;max". The old price is moved into
        // its Last field before the new draw, and that is the pair GetItemSpread compares.
        if (data[item.Id]["buyprice"] == "-1")
        {
            item.BuyPrice = -1;
        }
        else
        {
            string[] range = data[item.Id]["buyprice"].Split(';');
            item.LastbuyPrice = item.BuyPrice;
            item.BuyPrice = MellaZo.RandomTool.GetRandom(range[0].StringToInt(), range[1].StringToInt());
        }
        if (data[item.Id]["sellprice"] == "-1")
        {
            item.SellPrice = -1;
        }
        else
        {
            string[] range = data[item.Id]["sellprice"].Split(';');
            item.LastsellPrice = item.SellPrice;
            item.SellPrice = MellaZo.RandomTool.GetRandom(range[0].StringToInt(), range[1].StringToInt());
        }
        return item;
    }

}

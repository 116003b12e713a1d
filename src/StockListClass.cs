/*
 * Simulates a stock market. StockListClass holds one StockInfo per company row in the DefaultCom
 * config, either freshly priced for a new game or wrapped around saved StockData. Account runs per
 * game day, moves each price by a random percentage within the stock_range bounds and stamps the
 * day. StockInfo wraps one StockData record and keeps a rolling price history and the player's
 * holding with its average cost; the list's index, average rise and holdings value are all read
 * from these. StockSave returns the live records for persisting.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using MellaZo;

public class StockListClass
{

    private List<StockInfo> stocklist;

    private PlayerInfo player;

    public float rangeMax;

    public float rangeMin;

    public List<SaveDataPacket.StockData> StockSave()
    {
        List<SaveDataPacket.StockData> res = new List<SaveDataPacket.StockData>();
        for (int i = 0; i < stocklist.Count; i++)
        {
            res.Add(stocklist[i].stock);
        }
        return res;
    }

    /// <summary>
    /// Holding-weighted average price scaled by 50; with an empty list allNum is 0 and the division
    /// gives NaN rather than throwing.
    /// </summary>
    public float GetIndexNum()
    {
        float weighted = 0f;
        double allNum = 0;
        for (int i = 0; i < stocklist.Count; i++)
        {
            weighted += stocklist[i].maxNum * stocklist[i].sellPrice;
            allNum += stocklist[i].maxNum;
        }
        return (float)(weighted / allNum * 50);
    }

    public StockListClass(PlayerInfo play, RepeatedField<SaveDataPacket.StockData> data)
    {
        this.player = play;
        this.stocklist = new List<StockInfo>();
        MellaZo.XmlData xmlData = new MellaZo.XmlData("DefaultCom");
        for (int i = 0; i < data.Count; i++)
        {
            // Saved stocks are matched to their config row by Id.
            StockInfo si = new StockInfo(xmlData[data[i].Id], data[i]);
            this.stocklist.Add(si);
        }
        SetMaxAndMinRange();
    }

    public void SetMaxAndMinRange()
    {
        MellaZo.XmlData Defaultdata = new MellaZo.XmlData("DefaultValue");
        // Both parts must be present, or range[1] is out of range.
        string[] range = Defaultdata["stock_range"]["value"].Split(';');
        this.rangeMin = range[0].StringToFloat();
        this.rangeMax = range[1].StringToFloat();
    }

    public StockListClass(PlayerInfo play)
    {
        this.player = play;
        this.stocklist = new List<StockInfo>();
        InitByConfig();
        SetMaxAndMinRange();
    }

    public void InitByConfig()
    {
        MellaZo.XmlData xmlData = new MellaZo.XmlData("DefaultCom");
        foreach (var item in xmlData.data)
        {
            StockInfo si = new StockInfo(item.Value, player);
            this.stocklist.Add(si);
        }
    }

    public List<StockInfo> GetAllStock()
    {
        return stocklist;
    }

    public void Account()
    {
        for (int i = 0; i < stocklist.Count; i++)
        {
            // The step is price × r / 100, with r drawn between rangeMin and rangeMax; e.g. price
            // 20 with a range of -5;5 draws between -1000 and 1000, times 0.001, so the price
            // moves by at most 1, which is 5%.
            stocklist[i].SetSellNum(stocklist[i].sellPrice + RandomTool.GetRandom(rangeMin * stocklist[i].sellPrice * 10, rangeMax * stocklist[i].sellPrice * 10) * 0.001f);

            stocklist[i].DailyNum(player.GameTime());
            stocklist[i].Account();
        }
    }

    public StockInfo GetStockByID(string id)
    {
        for (int i = 0; i < stocklist.Count; i++)
        {
            if (stocklist[i].id == id)
            {
                return stocklist[i];
            }
        }
        return null;
    }

    public float GetTodayAverage()
    {
        float res = 0f;
        for (int i = 0; i < stocklist.Count; i++)
        {
            res += stocklist[i].GetRateOfRise();
        }
        // An empty list divides 0 by 0 and returns NaN.
        res /= stocklist.Count;
        return res;
    }

    public float GetAllStockMoney()
    {
        float res = 0;
        for (int i = 0; i < stocklist.Count; i++)
        {
            res += stocklist[i].haveNum * stocklist[i].sellPrice;
        }
        return res;
    }
}

public class StockInfo
{
    public Dictionary<string, string> config;

    public SaveDataPacket.StockData stock { get; private set; }

    public StockInfo(Dictionary<string, string> config, PlayerInfo play)
    {
        stock = new SaveDataPacket.StockData();
        stock.Id = config["id"];
        stock.Time = ToolExent.SaveTimeParse(play.GameTime());
        
        this.config = config;
        // stockprice holds "min;max"; the opening price is drawn between them and also becomes the
        // first history entry through SetSellNum.
        string[] prices = config["stockprice"].Split(';');
        float minPrice = prices[0].StringToInt();
        float maxPrice = prices[1].StringToInt();
        SetSellNum(RandomTool.GetRandom(minPrice, maxPrice));
        stock.MaxNum = config["max"].StringToInt();
    }

    public StockInfo(Dictionary<string, string> config, SaveDataPacket.StockData data)
    {
        this.config = config;
        string[] temp = config["stockprice"].Split(';');
        stock = data;
    }

    public string id { get { return stock.Id; } }

    public float sellPrice { get { return stock.SellNum; } }

    public long haveNum { get { return stock.HaveNum; } }

    public RepeatedField<float> history { get { return stock.History; } }

    public float getPrice { get { return stock.GetPrice; } }

    public long maxNum { get { return stock.MaxNum; } }

    public void Account()
    {
    }

    public float GetHaveRotio()
    {
        // Share of the maximum shares that is held; a MaxNum of 0 gives infinity or NaN in float
        // division.
        return (float)stock.HaveNum / stock.MaxNum;
    }

    public void DailyNum(DateTime date)
    {
        if (stock.Time.Day != date.DayOfYear || stock.Time.Year != date.Year)
        {
            XmlData data = new XmlData("DefaultCom");
        }
        // stock.Time is set to the given date on every call.
        stock.Time = ToolExent.SaveTimeParse(date);   
    }

    public void BuyOrSellStock(long i)
    {
        if (i > 0)
        {
            // Buying blends the new shares at the current price into the average cost; e.g. 100
            // held at 10 plus 50 bought at 13 gives 11. Selling (negative i) leaves the average
            // unchanged, and it resets to 0 when the holding reaches 0.
            stock.GetPrice = getPrice * haveNum / (haveNum + i) + sellPrice * i / (haveNum + i);
        }
        stock.HaveNum += i;
        if (stock.HaveNum == 0)
        {
            stock.GetPrice = 0;
        }
    }

    public float GetRateOfRise()
    {
        if (history.Count < 2)
        {
            return 0;
        }
        if (history[history.Count - 1] == 0)
        {
            return 0f;
        }
        if (history[history.Count - 2] == 0)
        {
            return 0f;
        }
        // sellPrice is the newest history entry, so this is the change against the previous day;
        // e.g. 10 then 11 gives 0.1.
        return (sellPrice - history[history.Count - 2]) / history[history.Count - 2];
    }

    public void SetSellNum(float num)
    {
        stock.SellNum = num;
        // History keeps at most the last seven prices, dropping the oldest first.
        if (history.Count < 7)
        {
            stock.History.Add(num);
        }else
        {
            history.RemoveAt(0);
            history.Add(num);
        }
    }
}

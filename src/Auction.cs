/*
 * Keeps the auction house's lot list inside a SaveDataPacket.AuctionData record. save returns that
 * record unchanged, so every edit made here lands directly in the saved data. The constructors
 * load config through Init and roll five lots with InitItem for a new game; lots loaded from a
 * save are kept as they were. Accounts runs per game day: on days 1 and 15 it posts a notice and
 * rerolls the lots, and on days 10 and 25 it only posts a notice. RandItem draws lot ids at random
 * from auction config rows flagged isAuc.
 */
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using MellaZo;

public class Auction
{
    private SaveDataPacket.AuctionData data;

    public SaveDataPacket.AuctionData Data { get { return data; } set { data = value; } }

    private PlayerInfo play;

    public XmlData auctionConfig;

    /// <summary>
    /// time and items are views onto data, so replacing Data through its setter also changes what
    /// they read.
    /// </summary>
    private SaveDataPacket.SaveTime time { get { return data.Time; } set { data.Time = value; } }

    private RepeatedField<SaveDataPacket.AuctionitemData> items { get { return data.Items; } }

    public int[] range;

    public Auction(PlayerInfo play)
    {
        this.data = new SaveDataPacket.AuctionData();
        this.play = play;
        Init();
        InitItem();
    }

    public Auction(PlayerInfo play, SaveDataPacket.AuctionData data)
    {
        if (data == null)
        {
            this.data = new SaveDataPacket.AuctionData();
        }
        else
        {
            this.data = data;
        }
        this.play = play;
        Init();
        // Init runs in both cases, but lots are rolled only when no save was given; a loaded list
        // keeps its ids and states.
        if (data == null)
        {
            InitItem();
        }
    }

    public void Init()
    {
        auctionConfig = new XmlData("Auction");
        // auction_range holds "min;max", and both parts must be present.
        string[] bounds = new XmlData("DefaultValue")["auction_range"]["value"].Split(';');
        range = new int[2];
        range[0] = bounds[0].StringToInt();
        range[1] = bounds[1].StringToInt();
    }

    public SaveDataPacket.AuctionData save()
    {
        return this.data;
    }

    public void Accounts()
    {
        //时间刷新货物
        if (play.GameTime().Day == 1 || play.GameTime().Day == 15)
        {
            play.message.addMessage("新的一期拍卖会开始了", SaveDataPacket.MessageType.Auction, "6");
            //新的一期
            InitItem();
        }
        if (play.GameTime().Day == 25 || play.GameTime().Day == 10)
        {
            //拍卖会即将停拍休整一天
            play.message.addMessage("拍卖会即将停拍休整", SaveDataPacket.MessageType.Auction, "");
        }
    }

    public void RefreshStateToStop()
    {
        for (int i = 0; i < items.Count; i++)
        {
            //将没有创建的拍品直接搞停止
            if (items[i].State == 0)
            {
                items[i].State = 5;
            }
        }
    }

    public void RefreshStateToOver()
    {
        for (int i = 0; i < items.Count; i++)
        {
            //将正在进行的拍品直接搞到结束
            if (items[i].State == 0)
            {
                items[i].State = 2;
            }
        }
    }


    public void InitItem()
    {
        if (this.items.Count > 0)
        {
            // Existing lots are rerolled in place, which keeps the same objects and lets their
            // Range grow each period.
            for (int i = 0; i < 5; i++)
            {
                RandItem(null, this.items[i]);
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                this.items.Add(RandItem(null, null));
            }
        }
    }

    public SaveDataPacket.AuctionitemData RandItem(string id = null, SaveDataPacket.AuctionitemData temp = null)
    {
        // A new lot starts with a Range of 100, while a reused lot's Range grows each period by a
        // random step drawn with bounds range[0] and range[1] + 1.
        if (temp == null)
        {
            temp = new SaveDataPacket.AuctionitemData()
            {
                Range = 100,
            };
        }
        else
        {
            temp.Range += RandomTool.GetRandom(this.range[0], this.range[1] + 1);
        }
        // Every rolled lot restarts with State 0 and no bids.
        temp.State = 0;
        temp.BidNum = 0;
        temp.LastTime = 0;
        if (id == null)
        {
            int r;
            do
            {
                // The config needs at least one row whose isAuc is "1", or this loop never ends.
                r = RandomTool.GetRandom(0, auctionConfig.Count);
            } while (auctionConfig.dataList[r]["isAuc"] != "1");
            Dictionary<string, string> config = auctionConfig.dataList[r];
            temp.Id = config["id"];
        }
        else
        {
            temp.Id = id;
        }
        return temp;
    }
}

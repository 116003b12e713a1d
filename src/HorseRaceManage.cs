/*
 * Runs a repeating horse-race bet over in-game days, keeping each round's state in one
 * SaveDataPacket.HorseRaceData that Save and RaceData hand out unchanged. InitHorses opens a
 * round: it stamps the start time, bumps PhaseNum, gives nine horses distinct thresholds, sorts
 * them and prices their odds. Account is called per game day and counts the days since that stamp.
 * On day 3, GetResult picks a winner and the player is paid, and from day 7 a new round starts.
 * The bet price and both win settings come from the DefaultValue config.
 */
using Google.Protobuf.Collections;
using System.Collections.Generic;
using MellaZo;
using UnityEngine;

public class HorseRaceManage
{
    private SaveDataPacket.HorseRaceData raceData;
    private PlayerInfo player;

    /// <summary>
    /// 单次赛马价格
    /// </summary>
    public int price;
    // 单次赛马胜利加成
    public int horse_win;
    // 递增比例
    public int winAddNum;

    /// <summary>
    /// rights holds the thresholds already used this round, so JusdgeIsSame can keep all nine
    /// distinct.
    /// </summary>
    private List<int> rights;

    public SaveDataPacket.HorseRaceData Save()
    {
        return raceData;
    }

    public HorseRaceManage(PlayerInfo p)
    {
        raceData = new SaveDataPacket.HorseRaceData();
        raceData.PhaseNum = 0;
        player = p;
        rights = new List<int>();
        price = MyConvert.StringToInt(new MellaZo.XmlData("DefaultValue")["horse_bet"]["value"]);
        horse_win = MyConvert.StringToInt(new MellaZo.XmlData("DefaultValue")["horse_win"]["value"]);
        winAddNum = MyConvert.StringToInt(new MellaZo.XmlData("DefaultValue")["horse_wingrow"]["value"]);
    }

    public HorseRaceManage(SaveDataPacket.HorseRaceData data, PlayerInfo p)
    {
        rights = new List<int>();
        player = p;

        price = MyConvert.StringToInt(new MellaZo.XmlData("DefaultValue")["horse_bet"]["value"]);
        horse_win = MyConvert.StringToInt(new MellaZo.XmlData("DefaultValue")["horse_win"]["value"]);
        winAddNum = MyConvert.StringToInt(new MellaZo.XmlData("DefaultValue")["horse_wingrow"]["value"]);

        // Only a missing save starts a round at once; a loaded round keeps its time and horses.
        if (data == null)
        {
            this.raceData = new SaveDataPacket.HorseRaceData();
            raceData.PhaseNum = 0;
            InitHorses();
        }
        else
        {
            this.raceData = data;
        }
    }

    public void Account()
    {
        int timeDis = (player.GameTime() - ToolExent.ToDateTime(raceData.Time)).Days;
        //开始比赛
        if (timeDis == 3)
        {
            GetResult();
            // Payout is the winner's Odds times the bets on it times price; e.g. Odds 6.5, BuyNum
            // 4 and price 100 pay 2600.
            var win_money = raceData.WinHorse.Odds * raceData.WinHorse.BuyNum * price;

            player.GetMoney(win_money);

            player.message.addMessage("第" + raceData.PhaseNum + "期赛马结果公布", SaveDataPacket.MessageType.Horse, "1", null, raceData.PhaseNum + "");
        }
        //准备比赛
        else if (timeDis >= 7)
        {
            InitHorses();
            player.message.addMessage("第" + raceData.PhaseNum + "期赛马开始竞猜", SaveDataPacket.MessageType.Horse, "2", null, raceData.PhaseNum + "");
        }
    }

    public void InitHorses()
    {
        rights.Clear();
        raceData.Horses.Clear();
        // Horse 0's fixed threshold of 50 is the largest, so the roll runs up to it.
        raceData.MaxNum = 50;
        raceData.NowSkip = 0;
        raceData.Time = ToolExent.toSaveTime(player.GameTime());
        raceData.PhaseNum++;
        raceData.Horses.Add(new SaveDataPacket.HorseData());
        raceData.Horses[0].Num = 0;
        raceData.Horses[0].BuyNum = 0;
        raceData.Horses[0].Right = 50;         //概率 给0号马
        rights.Add(50);
        for (int i = 1; i < 9; i++)
        {
            raceData.Horses.Add(new SaveDataPacket.HorseData());
            raceData.Horses[i].Num = i;
            raceData.Horses[i].BuyNum = 0;
            int right = RandomTool.GetRandom(1, 50);
            // Redraws until the value differs from every earlier threshold, including horse 0's
            // 50.
            while (JusdgeIsSame(right))
            {
                right = RandomTool.GetRandom(1, 50);
            }
            raceData.Horses[i].Right = right;        //概率
            if (right > raceData.MaxNum)
            {
                raceData.MaxNum = right;
            }
            rights.Add(right);
        }
        int lastRight = 0;
        // Each pass bubbles the smallest remaining Right into slot i - 1, so that slot is final
        // and the list ends up sorted ascending; its odds can then be set from the gap to the
        // previous horse.
        for (int i = 1; i < raceData.Horses.Count; i++)
        {
            for (int j = raceData.Horses.Count - 1; j >= i; j--)
            {
                if (raceData.Horses[j].Right < raceData.Horses[j - 1].Right)
                {
                    SaveDataPacket.HorseData swap = raceData.Horses[j];
                    raceData.Horses[j] = raceData.Horses[j - 1];
                    raceData.Horses[j - 1] = swap;
                }
            }
            // A horse's win chance is the gap between its Right and the one before it, so odds are
            // 0.9 × MaxNum / gap, then raised to the 3/4 power and scaled by 1.25; e.g. gap 5 with
            // MaxNum 50 gives 9, then about 6.5.
            raceData.Horses[i - 1].Odds = (0.9f / (raceData.Horses[i - 1].Right - lastRight) * raceData.MaxNum);
            raceData.Horses[i - 1].Odds = Mathf.Pow(Mathf.Pow(raceData.Horses[i - 1].Odds, 3f), 0.25f) * 1.25f;

            lastRight = raceData.Horses[i - 1].Right;
        }
        raceData.Horses[raceData.Horses.Count - 1].Odds = (0.9f / (raceData.Horses[raceData.Horses.Count - 1].Right - lastRight) * raceData.MaxNum);
    }

    public void GetResult()
    {
        raceData.NowSkip = 1;
        // Rights are cumulative band tops sorted ascending, so the first horse whose Right reaches
        // the roll wins; with Rights 5 and 12, rolls 0 to 5 pick the first horse and 6 to 12 the
        // second.
        int roll = RandomTool.GetRandom(0, raceData.MaxNum + 1);
        for (int i = 0; i < raceData.Horses.Count; i++)
        {
            if (roll <= raceData.Horses[i].Right)
            {
                // WinHorse is reused across rounds and is created only the first time.
                if (raceData.WinHorse == null)
                {
                    raceData.WinHorse = new SaveDataPacket.HorseData();
                }
                raceData.WinHorse.BuyNum = raceData.Horses[i].BuyNum;
                raceData.WinHorse.Num = raceData.Horses[i].Num;
                raceData.WinHorse.Odds = raceData.Horses[i].Odds;
                break;
            }
        }
        raceData.NowSkip = 1;
    }

    public SaveDataPacket.HorseRaceData RaceData()
    {
        return this.raceData;
    }

    private float CaculeWinMoney(SaveDataPacket.HorseData winHorse)
    {
        return winHorse.BuyNum * winHorse.Odds * price;
    }

    private bool JusdgeIsSame(int num)
    {
        for (int i = 0; i < rights.Count; i++)
        {
            if (num == rights[i])
            {
                return true;
            }
        }
        return false;
    }
}

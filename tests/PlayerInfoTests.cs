/*
 * Drives PlayerInfo through the game's real start path: each test first calls NewGame for a fresh
 * game, then acts on money, days, collectibles or saves. Results are checked both in memory and in
 * the save file that ReadSave parses back from disk. GOToNextDay moves one day and, as the
 * settlement and time-machine tests show, writes the save, so ReadSave after it sees the new date.
 * The GameCenter and ObjectManage singletons are shared engine state, which each test resets by
 * starting a new game.
 */
using MellaZo;
using SaveDataPacket;
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// PlayerInfo through the game's own start: new game, daily settlement, save and load, time
/// machine, storeroom.
/// </summary>
[Collection("Engine")]
public class PlayerInfoTests : GameScene
{
    /// <summary>
    /// Builds the Init scene through the host, where GameStart loads the tables, then starts a new
    /// game with its day clock stopped, so days pass only when a test says.
    /// </summary>
    static PlayerInfo NewGame()
    {
        LoadInit();
        GameCenter.Single.StartGame();
        GameCenter.Single.StopGame(true);
        return ObjectManage.GM.GetObject<PlayerInfo>();
    }

    /// <summary>
    /// Parses the file on disk, not the live player, so assertions on it check what was actually
    /// written.
    /// </summary>
    static PlayerData ReadSave()
    {
        return ProtobufSerializer.DeSerialize<PlayerData>(PlayerData.Parser, RWLocalFile.ReadFileToString(GlobalData.SavePath() + "/SaveFile.sav"));
    }

    [Fact]
    public void NewGameHasStartMoneyAndFirstCompany()
    {
        PlayerInfo play = NewGame();
        // Start money comes from the DefaultValue table, so the test follows the table rather than
        // a fixed number.
        Assert.Equal(MyConvert.StringToInt(new XmlData("DefaultValue")["start_money"]["value"]), play.flowMoney);
        Company com = Assert.Single(play.myPLine.productLine);
        Assert.Equal("1", com.typeid);
        Assert.Equal(MyConvert.StringToInt(new XmlData("Company")["1"]["freemoney"]), com.money);
        // fixedMoney sums the player's flow money and the first company's funds.
        Assert.Equal(play.flowMoney + com.money, play.fixedMoney);
        double flow = play.flowMoney;
        // An overspend fails and leaves flow money untouched; a spend of 1 then succeeds, so
        // GetAllUseMoney is one less than the flow captured.
        Assert.False(play.UseMoney(flow + 1));
        Assert.Equal(flow, play.flowMoney);
        Assert.True(play.UseMoney(1));
        Assert.Equal(flow - 1, play.GetAllUseMoney());
    }

    [Fact]
    public void DaySettlementPaysWagesMovesDateAndRerollsPrices()
    {
        PlayerInfo play = NewGame();
        Company com = play.myPLine.productLine[0];
        double money = com.money;
        // The expected daily charge is the wage per staff member times the headcount, plus the
        // manager's Likeid value.
        int wages = com.staffs.Wages * com.GetAllStaff() + com.manager.Likeid;
        string material = ((ProductLine)com.industry.Find(i => i is ProductLine)).needitem[0].Id;
        // Captured before the day rolls so it can be compared with LastbuyPrice in the save.
        float price = play.GetItemBuyPrice(material);
        DateTime day = play.GameTime();

        GameCenter.Single.GOToNextDay();

        Assert.Equal(day.AddDays(1), play.GameTime());
        Assert.Equal(money - wages, com.money);
        PlayerData saved = ReadSave();
        Assert.Equal(play.GameTime(), saved.NowTime.ToDateTime());
        ItemPrice rolled = saved.ItemPrice.First(p => p.Id == material);
        // The saved entry keeps yesterday's price as LastbuyPrice and today's rerolled price as
        // BuyPrice.
        Assert.Equal(price, rolled.LastbuyPrice);
        Assert.Equal(play.GetItemBuyPrice(material), rolled.BuyPrice);
    }

    [Fact]
    public void SaveAndLoadGiveTheSameState()
    {
        PlayerInfo play = NewGame();
        play.GetMoney(1234);
        play.AddCollect(Unit.invitation, 2);
        GameCenter.Single.GOToNextDay();
        play.SaveData();

        // Building a PlayerInfo from the save string makes it the registered PlayerInfo, which
        // Assert.Same checks.
        PlayerInfo loaded = new PlayerInfo(RWLocalFile.ReadFileToString(GlobalData.SavePath() + "/SaveFile.sav"));

        Assert.Same(loaded, ObjectManage.GM.GetObject<PlayerInfo>());
        Assert.Equal(play.flowMoney, loaded.flowMoney);
        Assert.Equal(play.GameTime(), loaded.GameTime());
        Assert.Equal(2f, loaded.GetCollectNum(Unit.invitation));
        Assert.Equal(play.myPLine.productLine[0].companyData, loaded.myPLine.productLine[0].companyData);
        Assert.Equal(play.hospital.Save(), loaded.hospital.Save());
        Assert.Equal(play.SatManage.Save(), loaded.SatManage.Save());
        Assert.Equal(play.message.message, loaded.message.message);
    }

    [Fact]
    public void BadSaveThrows()
    {
        NewGame();
        // Both plain text and valid base64 that does not parse as a save must throw.
        Assert.ThrowsAny<Exception>(() => new PlayerInfo("not a save"));
        Assert.ThrowsAny<Exception>(() => new PlayerInfo(Convert.ToBase64String(new byte[] { 1, 2, 3 })));
    }

    [Fact]
    public void TimeMachineGoesBack()
    {
        PlayerInfo play = NewGame();
        GameCenter.Single.GOToNextDay();
        DateTime day = play.GameTime();
        double flow = play.flowMoney;
        play.GetMoney(5000);
        GameCenter.Single.GOToNextDay();
        GameCenter.Single.GOToNextDay();
        Assert.Equal(2, play.GetBankDays());
        AchievesManage achieves = ObjectManage.GM.GetObject<AchievesManage>();
        for (int i = 0; i < 5; i++)
        {
            achieves.AddTimeBackTimes();
        }

        // Rewinding two days undoes the 5000 gained after `day`, clears the bank days and the
        // time-back count, and rewrites the save with the earlier date.
        play.GotoTenDayLast(2);

        Assert.Equal(day, play.GameTime());
        Assert.Equal(flow, play.flowMoney);
        Assert.Equal(0, play.GetBankDays());
        Assert.Equal(0, achieves.GetTimeBackTimes());
        Assert.Equal(day, ReadSave().NowTime.ToDateTime());
    }

    [Fact]
    public void UsingALicenceRaisesTheBranchLimit()
    {
        PlayerInfo play = NewGame();
        Company com = play.myPLine.GetComById("1");
        int max = com.GetBuildMaxNum();
        play.AddCollect(Unit.foodBuildCard, 1);
        Assert.Equal(1f, play.GetCollectNum(Unit.foodBuildCard));

        // Using the licence consumes it and raises the company's branch cap by exactly one.
        play.UseCollect(Unit.foodBuildCard, 1);

        Assert.Equal(0f, play.GetCollectNum(Unit.foodBuildCard));
        Assert.Equal(max + 1, com.GetBuildMaxNum());
    }
}

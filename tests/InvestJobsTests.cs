/*
 * Plays the investment menu of a Normal game: each test starts on the invest panel with the day
 * clock held, passes days by calling GameCenter's GOToNextDay with one frame after each, then
 * clears the hints that piled up with Dismiss. Dismiss reads the printed button lines of the hint
 * panel and prefers an acknowledge, confirm or cancel label over the first button. Tests act
 * through console clicks and check both screen text and the player's stock, robot, auction and
 * collection data, with expected values read from XmlData tables where the game sets them.
 */
using System;
using System.Linq;
using System.Threading;
using MellaZo;
using UnityEngine;
using Xunit;

/// <summary>
/// The investment jobs played through the Init scene as the host builds it: the menu and its
/// unlock masks, stocks, the robot contest, robot research, auctions and the storeroom. The day
/// clock is held and days are passed through GameCenter's own day change.
/// </summary>
[Collection("Engine")]
public class InvestJobsTests : GameScene
{
    /// <summary>
    /// The player of this test's game, kept from StartGame.
    /// </summary>
    readonly PlayerInfo play;

    public InvestJobsTests()
    {
        play = StartGame("Normal");
        // Every test starts on the invest panel.
        Do("click btnInvest");
    }

    /// <summary>Closes open hints, newest first, with a confirm or cancel button, until one says text.</summary>
    static void Dismiss(string text = null)
    {
        string hint = "PopupUIManage/HintPanel/BG";
        // The hint panel is printed again on each pass, as a click may close one hint and reveal
        // another beneath it; with text given, the loop stops once that text shows.
        while (Screen(hint).Contains("[button]") && (text == null || !Screen(hint).Contains(text)))
        {
            // Lines are trimmed so the label checks below see the closing quote last.
            string[] lines = Screen(hint + "/Buttons").Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd()).ToArray();
            string pick = lines.First(l => l.Contains("[button]"));
            foreach (string line in lines)
            {
                // The last line whose label is acknowledge, confirm or cancel wins; if none has
                // one, the first button line is clicked.
                if (line.EndsWith("\"了解\"") || line.EndsWith("\"确定\"") || line.EndsWith("\"取消\""))
                {
                    pick = line;
                }
            }
            // The path is cut before " [" on a button line or before "/Text " on a label line:
            // "Buttons/Button#2/Text \"确定\"" becomes "Buttons/Button#2".
            pick = pick.Substring(0, pick.IndexOf(pick.Contains(" [") ? " [" : "/Text "));
            Do("click " + pick);
        }
    }

    /// <summary>
    /// Runs GameCenter's own day change once per day with a frame after each, and dismisses hints
    /// only at the end.
    /// </summary>
    static void Days(int n)
    {
        for (int i = 0; i < n; i++)
        {
            GameCenter.Single.GOToNextDay();
            Driver.Frame();
        }
        Dismiss();
    }

    /// <summary>
    /// The menu's button list, printed on its own to check the masks.
    /// </summary>
    const string Menu = "GameCenter/InvestPanel/Buttons/Scroll View/Viewport/Content";

    [Fact]
    public void MenuMasksLockedSectionsUntilTheirDay()
    {
        // Locked sections show a mask with their opening date; stocks have none at the start.
        string screen = Screen(Menu);
        Assert.Contains("BtnHorse/mask/Text \"将于考拉70年1月8日开放\"", screen);
        Assert.Contains("BtnRobotTech/mask/Text \"将于考拉70年1月12日开放\"", screen);
        Assert.DoesNotContain("BtnStock/mask", screen);
        Do("click BtnHorse");
        Until("机器人大赛--将于考拉70年1月8日开放");
        Dismiss();
        // Six days bring the date to January 7, the day before the contest opens.
        Days(6);
        // Nothing posts contest news before the contest opens on 1月8日.
        Assert.DoesNotContain(play.message.message, m => m.Type == SaveDataPacket.MessageType.Horse);
        // The seventh day opens the contest and lifts its mask, while the auction stays masked
        // until January 10.
        Days(1);
        screen = Screen(Menu);
        Assert.DoesNotContain("BtnHorse/mask", screen);
        Assert.Contains("BtnAuction/mask/Text \"将于考拉70年1月10日开放\"", screen);
    }

    [Fact]
    public void StockHeaderShowsTheAverageChangeInPercent()
    {
        // Every price is raised by 3.4% before the panel opens.
        foreach (StockInfo stock in play.stock.GetAllStock())
        {
            stock.SetSellNum(stock.sellPrice * 1.034f);
        }
        Do("click BtnStock");
        Dismiss();
        // The average is a fraction, as the rows' changes are.
        Assert.Contains("Head/ratio \"3.40%\"", Screen());
        // The header prints two decimals, the rows one.
        Assert.Contains("StockItem#1/up \"3.4%\"", Screen());
    }

    [Fact]
    public void SharesBoughtAndSoldThroughTheTradePopup()
    {
        Do("click BtnStock");
        Dismiss();
        Do("click StockItem#1");
        StockInfo stock = play.stock.GetAllStock()[0];
        Assert.Contains("StockInfo/LineChart [chart axis 0 ", Screen());
        double money = play.flowMoney;
        Do("click StockInfo/buy");
        // Add10 jumps to the largest count that personal money pays for.
        Do("click ChangeValuePanel/Add10");
        // The count stops at what personal money pays for.
        long most = (long)Math.Floor(money / stock.sellPrice);
        // e.g. 50000 at a price of 123.4 gives floor(405.19) = 405.
        Assert.Contains("ChangeValuePanel/Num \"" + most + "\"", Screen());
        // Minus10 then Add1 end at 100 shares, as the checks below require.
        Do("click ChangeValuePanel/Minus10");
        Do("click ChangeValuePanel/Add1");
        Do("click ChangeValuePanel/OK");
        Assert.Equal(100, stock.haveNum);
        Assert.Equal(money - 100 * stock.sellPrice, play.flowMoney, 2);
        Assert.Contains("StockInfo/have \"持有量:100\"", Screen());
        Assert.Contains("StockInfo/today \"持仓价:" + stock.sellPrice.ToString("F2") + "\"", Screen());

        money = play.flowMoney;
        // Add10 covers all 100 held; proceeds lose stock_fee percent: 100 shares at 120 with a fee
        // of 1 pay 11880.
        Do("click StockInfo/sell");
        Do("click ChangeValuePanel/Add10");
        Do("click ChangeValuePanel/OK");
        Assert.Equal(0, stock.haveNum);
        // With nothing held the purchase price is reset to 0.
        Assert.Equal(0, stock.getPrice);
        int fee = new XmlData("DefaultValue")["stock_fee"]["value"].StringToInt();
        Assert.Equal(money + 100 * stock.sellPrice * (100 - fee) * 0.01, play.flowMoney, 1);
        Do("click StockPanel/Bottom/Back");
        Assert.Contains("StockItem#1/have \"0\"", Screen());
    }

    [Fact]
    public void PricesMoveDailyWithinTheRangeAndKeepSevenDays()
    {
        Do("click BtnStock");
        Dismiss();
        // Eight days leave seven prices in history, the last equal to the current price.
        Days(8);
        foreach (StockInfo stock in play.stock.GetAllStock())
        {
            Assert.Equal(7, stock.history.Count);
            Assert.Equal(stock.sellPrice, stock.history[6]);
            for (int i = 1; i < 7; i++)
            {
                // Each day's change in percent must stay within rangeMin and rangeMax, with 0.01
                // allowed for rounding.
                float change = (stock.history[i] - stock.history[i - 1]) / stock.history[i - 1] * 100;
                Assert.InRange(change, play.stock.rangeMin - 0.01f, play.stock.rangeMax + 0.01f);
            }
        }
        StockInfo first = play.stock.GetAllStock()[0];
        Assert.Contains("StockItem#1/money \"" + first.sellPrice.ToString("F2") + "\"", Screen());
        Assert.Contains("StockItem#1/up \"" + (first.GetRateOfRise() * 100).ToString("F1") + "%\"", Screen());
    }

    [Fact]
    public void ContestEntryRankPrizeAndBonus()
    {
        // Seven days reach the contest's opening day, period 1.
        Days(7);
        Do("click BtnHorse");
        Dismiss();
        Assert.Contains("ClickJoin/money \"点击报名\"", Screen());
        Assert.Contains("RobotRacePanel/Title \"第1期\"", Screen());
        var data = play.robotManage.RaceData();
        // Short of the fee: nothing is entered.
        play.UseMoney(play.flowMoney);
        Do("click ClickJoin");
        Do("click ChangeSllot/Ok");
        Until("个人资金不足");
        Dismiss();
        // An empty Comid means nothing was entered.
        Assert.Equal("", data.Comid);

        // With 1000 the entry goes through for company 1 and applyMoney is charged.
        play.GetMoney(1000);
        Do("click ClickJoin");
        Assert.Contains("ChangeSllot/Text \"选择代表公司\"", Screen());
        Do("click ChangeSllot/Ok");
        Assert.Equal("1", data.Comid);
        Assert.Equal(1000 - play.robotManage.applyMoney, play.flowMoney);
        Assert.Contains("参赛代表:食品公司", Screen());

        // The player's robot far ahead of the others takes first place.
        data.NpcRobot.First(r => r.Id == RobotManager.myId).Score = 10000;
        // Read before the race so its gain can be checked.
        float speed = play.GetMarketSellSpeedAddition("1", "1");
        // Two days run the race: nowSkip is then 2 and rank 0 means first place.
        Days(2);
        Assert.Equal(2, play.robotManage.nowSkip);
        Assert.Equal(0, data.NpcRobot.First(r => r.Id == RobotManager.myId).Rank);
        // First place gives exactly one of items 100, 401 and 501.
        Assert.Contains(new[] { "100", "401", "501" }, id => play.GetCollectNum(id) == 1);
        Assert.Equal(play.robotManage.addtionValue[0], play.robotManage.GetAddition("1"));
        // Company 1's sales speed rises by addtionValue[0] percent as a fraction: 5 adds 0.05.
        Assert.Equal(speed + play.robotManage.addtionValue[0] / 100f, play.GetMarketSellSpeedAddition("1", "1"), 3);
        // The company's name already ends in 公司.
        Assert.Contains("当前效果:食品公司所有产品销量增加" + play.robotManage.addtionValue[0] + "%", Screen("GameCenter/InvestPanel/RobotRacePanel"));
        Assert.Contains("Robot9/odds \"1\"", Screen());

        // Five more days start period 2 with the entry and bonus cleared, and the panel names the
        // player as the last champion.
        Days(5);
        Assert.Equal(2, data.PhaseNum);
        Assert.Equal("", data.Comid);
        Assert.Equal(0, play.robotManage.GetAddition("1"));
        Assert.Contains("RobotRacePanel/Title \"第2期\"", Screen());
        Assert.Contains("冠军:玩家", Screen());
    }

    [Fact]
    public void LateEntryAfterAnAd()
    {
        // One day after opening, nowSkip is 1 and entry needs an ad first; applyMoney is still
        // charged.
        Days(8);
        Do("click BtnHorse");
        Dismiss();
        Assert.Equal(1, play.robotManage.nowSkip);
        Assert.Contains("ClickJoin/money \"补报名\\n(观看广告)\"", Screen());
        double money = play.flowMoney;
        Do("click ClickJoin");
        Do("click ChangeSllot/Ok");
        Until("参赛代表:食品公司");
        Assert.Equal("1", play.robotManage.RaceData().Comid);
        Assert.Equal(money - play.robotManage.applyMoney, play.flowMoney);
    }

    [Fact]
    public void ResearchTakesMoneyAndDaysThenLevelsTheRobot()
    {
        // Eleven days reach robot research's opening on January 12.
        Days(11);
        play.GetMoney(10000);
        Do("click BtnRobotTech");
        Dismiss();
        var skill = play.robotManage.RaceData().Skill[0];
        float price = skill.Money;
        double money = play.flowMoney;
        // Research runs three days; a second research while one runs is refused and charges
        // nothing.
        Do("click Content/StockItem#1/Button");
        Assert.Equal(money - price, play.flowMoney);
        Assert.Contains("StockItem#1/lastTime \"剩余3天\"", Screen());
        Do("click Content/StockItem#2/Button");
        Until("尚有机器人科技正在研发中");
        Dismiss();
        Assert.Equal(money - price, play.flowMoney);

        var me = play.robotManage.RaceData().NpcRobot.First(r => r.Id == RobotManager.myId);
        Days(3);
        Assert.Equal(1, skill.Lv);
        int grow = new XmlData("RobotTech")[skill.Id]["grow"].StringToInt();
        // The next price grows by grow percent in whole hundreds: a price of 5000 with grow 20
        // adds round(10) * 100 = 1000.
        Assert.Equal(price + Mathf.RoundToInt(grow * price * 0.01f * 0.01f) * 100, skill.Money);
        // The player's robot gains a point in its first attribute, and nothing is left pending.
        Assert.Equal(2, me.Attribute[0]);
        Assert.Null(play.robotManage.RaceData().Updata);
        Assert.Contains("StockItem#1/name \"" + new XmlData("RobotTech")[skill.Id]["name"] + "    等级:1\"", Screen());
    }

    [Fact]
    public void LastResearchLevelEndsTheGame()
    {
        Days(11);
        var skills = play.robotManage.RaceData().Skill;
        // Every skill at 50 and the first at 49, so one research finishes the set; row 2 shows 50
        // as the top level.
        foreach (var s in skills)
        {
            s.Lv = 50;
        }
        skills[0].Lv = 49;
        double passed = 0;
        // Records the argument passed when the game is won, checked below to be the difficulty
        // plus one.
        play.JudgeGamePass = d => passed = d;
        play.GetMoney(1000000);
        Do("click BtnRobotTech");
        Dismiss();
        Assert.Contains("StockItem#2/lastTime \"已满级\"", Screen());
        Do("click Content/StockItem#1/Button");
        // Three days finish the research, which wins the game.
        GameCenter.Single.GOToNextDay();
        GameCenter.Single.GOToNextDay();
        GameCenter.Single.GOToNextDay();
        // Other hints may have come on top of the game's end.
        Dismiss("机器人科技全部研发完成，游戏通关");
        Assert.Contains("机器人科技全部研发完成，游戏通关", Screen());
        Do("click 了解");
        Until("StartAnimationPanel/NewPaper/labtitle \"机器人科技研发完成\"");
        Assert.Equal((int)Unit.nowDifficulty + 1, passed);
    }

    [Fact]
    public void WonLotIsPaidAndGoesIntoTheStoreroom()
    {
        // Nine days reach the auction's opening on January 10.
        Days(9);
        play.GetMoney(1000000);
        Do("click BtnAuction");
        Dismiss();
        Assert.Contains("btnStart/Text \"开始拍卖\"", Screen());
        Do("click btnStart");
        var lot = play.auction.Data.Items[0];
        double money = play.flowMoney;
        const string row = "GameCenter/InvestPanel/AuctionPanel/Scroll View/Viewport/Content/AuctionItem";
        DateTime end = DateTime.Now.AddSeconds(30);
        // Raise whenever a rival has bid, until the lot is won.
        while (lot.State != 1)
        {
            Assert.True(DateTime.Now < end, Screen());
            // The bid button is clicked only when shown and the lot is in state 4; the loop ends
            // at state 1 and fails after 30 seconds.
            if (Screen(row).Contains("Button [button]") && lot.State == 4)
            {
                Do("click " + row + "/Button");
            }
            Driver.Frame();
            Thread.Sleep(30);
        }
        // The price paid is the start price, the config price times Range percent, plus 10% of it
        // per bid: a start of 1000 after 3 bids pays 1300.
        float start = new XmlData("Auction")[lot.Id]["price"].StringToInt() * lot.Range * 0.01f;
        float paid = start + start * 10 * lot.BidNum * 0.01f;
        Assert.Equal(money - paid, play.flowMoney, 0);
        Assert.Equal(1, play.GetCollectNum(lot.Id));
        Assert.Contains("AuctionItem#1/state \"已拍到\"", Screen());

        Do("click Bottom/Back");
        Do("click BtnStoreroom");
        Dismiss();
        Assert.Contains("AuctionItem/name \"" + new XmlData("Auction")[lot.Id]["name"] + "\"", Screen());
        Assert.Contains("AuctionItem/price \"拥有数量:1\"", Screen());
    }

    [Fact]
    public void LeavingGivesUpTheRoundWhichRestsUntilThe15th()
    {
        Days(9);
        Do("click BtnAuction");
        Dismiss();
        // Starting puts the first lot in state 4.
        Do("click btnStart");
        Assert.Equal(4, play.auction.Data.Items[0].State);
        Do("click Bottom/Back");
        Do("click BtnAuction");
        // Leaving gives up the round: returning shows the other lots in state 2 and no bid button.
        Assert.All(play.auction.Data.Items.Skip(1), lot => Assert.Equal(2, lot.State));
        Assert.DoesNotContain("Button [button]", Screen("GameCenter/InvestPanel/AuctionPanel"));
        Do("click Bottom/Back");

        // On January 11 the start button is disabled and shows the next round's dates.
        Days(1);
        Do("click BtnAuction");
        Assert.Contains("btnStart [button, disabled]", Screen());
        Assert.Contains("btnStart/Text \"拍卖准备中\"", Screen());
        Assert.Contains("Image/info \"1月15号-1月25号\"", Screen());
        Do("click Bottom/Back");

        // Four days from January 11 reach the 15th, when the new round's notice comes and every
        // lot returns to state 0.
        GameCenter.Single.GOToNextDay();
        GameCenter.Single.GOToNextDay();
        GameCenter.Single.GOToNextDay();
        GameCenter.Single.GOToNextDay();
        Driver.Frame();
        Dismiss("新的一期拍卖会开始了");
        Assert.Contains("新的一期拍卖会开始了", Screen());
        Dismiss();
        Assert.All(play.auction.Data.Items, lot => Assert.Equal(0, lot.State));
        Do("click BtnAuction");
        Assert.Contains("btnStart/Text \"开始拍卖\"", Screen());
    }

    [Fact]
    public void StoreroomItemsAreUsed()
    {
        Days(9);
        Company food = play.myPLine.GetComById("1");
        // Read so the licence's added property slot can be checked.
        int cap = food.GetBuildMaxNum();
        play.AddCollect("401", 1);
        play.AddCollect("402", 1);
        play.AddCollect("301", 1);
        Do("click BtnStoreroom");
        Dismiss();
        string screen = Screen("GameCenter/InvestPanel/AuctionPanel");
        Assert.Contains("AuctionItem#1/name \"食品分店许可证\"", screen);
        Assert.Contains("AuctionItem#1/Button/Text \"使用\"", screen);
        // Shop invitations are spent where shops are refreshed, not here.
        Assert.Contains("AuctionItem#3/name \"商铺邀请函\"", screen);
        Assert.DoesNotContain("AuctionItem#3/Button", screen);

        // Licence 401 raises the food company's cap by one and is spent.
        Do("click AuctionItem#1/Button");
        Assert.Equal(cap + 1, food.GetBuildMaxNum());
        Assert.Equal(0, play.GetCollectNum("401"));
        // No clothing company yet: the licence stays.
        Do("click AuctionItem#1/Button");
        Until("尚未拥有该公司");
        Dismiss();
        Assert.Equal(1, play.GetCollectNum("402"));
        Assert.Contains("AuctionItem#1/name \"服装分店许可证\"", Screen());
    }

    [Fact]
    public void LifePotionAndCapItemFromTheStoreroom()
    {
        Days(9);
        play.AddCollect("200", 1);
        play.AddCollect("100", 1);
        play.hospital.hosHp = 10;
        Do("click BtnStoreroom");
        Dismiss();
        Assert.Contains("AuctionItem#2/name \"扩建许可\"", Screen());
        // The potion adds hospital_revive up to MaxHp: 10 + 30 gives 40 when MaxHp is 100.
        Do("click AuctionItem#1/Button");
        Assert.Equal(Math.Min(10 + new XmlData("DefaultValue")["hospital_revive"]["value"].StringToInt(), play.hospital.MaxHp), play.hospital.hosHp);
        Assert.Equal(0, play.GetCollectNum("200"));

        Company food = play.myPLine.GetComById("1");
        int cap = food.GetBuildMaxNum();
        // Item 100 asks which company to expand; choosing the one listed raises its cap by one and
        // empties the storeroom.
        Do("click AuctionItem/Button");
        Assert.Contains("ChangeSllot/Text \"增加公司房产上限\"", Screen());
        Do("click ChangeSllot/Scroll View/Viewport/Content/item");
        Assert.Equal(cap + 1, food.GetBuildMaxNum());
        Assert.Equal(0, play.GetCollectNum("100"));
        Assert.Contains("AuctionPanel/dec \"储藏间为空\"", Screen());
    }
}

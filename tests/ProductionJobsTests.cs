using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Production lines, product choice, the raw-material board, batch purchase, automatic production
/// and sales, item prices and the packet, played through the Init scene as the host builds it.
/// The day clock is held; production and sales run by the game's own logic frame.
/// </summary>
[Collection("Engine")]
public class ProductionJobsTests : GameScene
{
    /// <summary>A new game on Normal with the food company's screen open and its first tip closed.</summary>
    public ProductionJobsTests()
    {
        StartGame("Normal");
        Do("click 点这里");
        Until("生产需要原料");
        Do("click 确定");
        Settle();
    }

    /// <summary>Lets the company screen's layout pass (a frame a part) finish.</summary>
    static void Settle()
    {
        for (int i = 0; i < 6; i++)
        {
            Driver.Frame();
        }
    }

    static Company Food => Play.myPLine.productLine[0];

    static ProductLine Line => Food.industry.OfType<ProductLine>().First();

    static Market Sales => Food.industry.OfType<Market>().First();

    /// <summary>Runs the game's logic frames for a share of a day, then one screen frame.</summary>
    static void Run(float days)
    {
        int frames = (int)Math.Round(days * GameCenter.Single.AdayTime * 30);
        for (int i = 0; i < frames; i++)
        {
            GameCenter.Single.OnLogicAction(null);
        }
        Driver.Frame();
    }

    /// <summary>Unlocks the cookie for the food company by its finished research.</summary>
    static void UnlockCookie()
    {
        Play.SatManage.UpdataByID("14");
        Until("\"新品上市\"");
        CloseHints();
        Settle();
    }

    static float Price(string id) => Play.GetItemBuyPrice(id, "1");

    /// <summary>The guide's first purchase: 100 flour.</summary>
    static void GuidePurchase()
    {
        Do("click batchBuy");
        Do("click add1");
        Do("click btnbuy");
    }

    [Fact]
    public void BatchPurchaseInTheGuideStocksFlourAndTheLineMakesBread()
    {
        string row = Screen("Staffs/Content/item");
        Assert.Contains("item/num \"4人\\n12/天\"", row);
        Assert.Contains("面包[<color=#BF3F3F>面粉x1 </color>]", row);
        Assert.Contains("生产成本:5.00", row);
        Assert.Contains("progress/Text \"待工中[材料不足]\"", row);
        Assert.Contains("batchBuy/Arrow \"点这里\"", Screen());

        Do("click batchBuy");
        Assert.Contains("BuyRawItem/Name \"面粉\"", Screen("BuyRawPanel"));
        Do("click add1");
        Assert.Contains("btnbuy/Arrow \"点这里\"", Screen("BuyRawPanel"));
        Assert.Contains("labNum \"100\"", Screen("BuyRawPanel"));
        Assert.Contains("Totla \"总价:" + (100 * Price("11")).ToString("F0") + "\"", Screen("BuyRawPanel"));
        double money = Food.money;
        Do("click btnbuy");
        Assert.DoesNotContain("BuyRawPanel", Screen());
        Assert.Equal(money - 100 * Price("11"), Food.money, 3);
        Assert.Equal(100, Play.packet.getNum("11"));
        Assert.Contains("RawItem#2/num \"100\"", Screen());

        // A day of the line (4 staff x 3) and of sales (2 staff x 6): each bread costs 5 to make
        // and sells at the day's price.
        money = Food.money;
        Run(1);
        float made = 100 - Play.packet.getNum("11");
        Assert.InRange(made, 11, 12);
        float stock = Play.packet.getNum("1");
        Assert.InRange(stock, 0, made - 1);
        Assert.Equal(money - made * 5 + (made - stock) * Play.GetItemSellPrice("1", "1"), Food.money, 3);
        Assert.Contains("库存:" + stock + "\"", Screen("Staffs/Content/item"));
        Assert.Contains("面包[库存:" + stock + "]", Screen("Sell/Content"));
        Assert.DoesNotContain("待工中", Screen("Staffs/Content/item"));
    }

    [Fact]
    public void LineRowTellsWhyItIsIdle()
    {
        Sales.SetStaffs(0);
        Play.packet.AddItem("11", 1);
        Run(0.1f);
        // Stock used up shows the material red.
        Assert.Contains("面包[<color=#BF3F3F>面粉x1 </color>]", Screen("trage/num"));
        Play.packet.AddItem("11", 50);
        Run(0.1f);
        Assert.Contains("面包[ <color=#260B00>面粉x1 </color>]", Screen("trage/num"));
        Assert.DoesNotContain("待工中", Screen("Staffs/Content/item"));

        double money = Food.money;
        Food.UseMoney(money);
        Run(0.1f);
        Driver.Frame();
        Assert.Contains("progress/Text \"待工中[成本不足]\"", Screen("Staffs/Content/item"));
        Assert.Contains("<color=#BF3F3F>\\n生产成本:5.00</color>", Screen("trage/num"));

        Food.GetMoney(money);
        Run(0.1f);
        Line.SetStaffs(0);
        Run(0.1f);
        Assert.Contains("progress/Text \"暂无员工\"", Screen("Staffs/Content/item"));
        Assert.Contains("item/num \"0人\\n0/天\"", Screen("Staffs/Content/item"));
    }

    /// <summary>ProductLine.SetProductId reloads the cost of the product chosen.</summary>
    [Fact]
    public void ProductChangeChargesTheNewProductsCost()
    {
        UnlockCookie();
        Do("click trage/Button");
        string choice = Screen("ChangeProduct");
        Assert.Contains("ChangItem#1/title \"面包\"", choice);
        Assert.Contains("ChangItem#2/raw/item#2 \"白糖x1\"", choice);
        Assert.Contains("ChangItem#2/money \"加工成本:8\"", choice);
        Do("click ChangItem#2");
        Until("饼干[<color=#BF3F3F>面粉x1 </color><color=#BF3F3F>白糖x1 </color>]");
        Assert.DoesNotContain("ChangeProduct", Screen());
        Assert.Contains("生产成本:8.00", Screen("trage/num"));

        Play.packet.AddItem("11", 20);
        Play.packet.AddItem("12", 20);
        double money = Food.money;
        Sales.SetStaffs(0);
        Run(0.5f);
        float made = Play.packet.getNum("2");
        Assert.InRange(made, 5, 6);
        Assert.Equal(20 - made, Play.packet.getNum("12"));
        Assert.Equal(money - made * 8, Food.money, 3);
    }

    /// <summary>The sales row opens the product choice in sell mode (IndustryInfo.cs:280).</summary>
    [Fact]
    public void SalesRowProductChoiceShowsStockAndPrice()
    {
        UnlockCookie();
        Play.packet.AddItem("2", 7);
        Do("click num/Button");
        string choice = Screen("ChangeProduct");
        Assert.Contains("ChangItem#2/title \"饼干\"", choice);
        Assert.Contains("ChangItem#2/label \"库存:7\"", choice);
        Assert.Contains("ChangItem#2/money \"单价:" + Play.GetItemSellPrice("2", "1").ToString("F0") + "\"", choice);
        Assert.DoesNotContain("配方", choice);

        Do("click ChangItem#2");
        Assert.Equal("2", Sales.productId);
        Assert.Contains("饼干[库存:7]", Screen("Sell/Content"));
        double money = Food.money;
        Line.SetStaffs(0);
        Run(0.5f);
        float sold = 7 - Play.packet.getNum("2");
        Assert.InRange(sold, 5, 6);
        Assert.Equal(money + sold * Play.GetItemSellPrice("2", "1"), Food.money, 3);
    }

    [Fact]
    public void BatchPurchaseRepeatsWhileHeldFollowsTheSliderAndChecksFunds()
    {
        GuidePurchase();
        Food.GetMoney(100000);
        Do("click batchBuy");
        GameObject add = GameCenter.Single.industryInfo.transform.Find("BuyRawPanel/Scroll View/Viewport/Content").GetChild(1).Find("add10").gameObject;
        Driver.PointerDown(add);
        // The repeat starts after half a second of the tick's own clock, which lags under load, so
        // the hold lasts until it has repeated.
        DateTime end = DateTime.Now.AddSeconds(10);
        do
        {
            Driver.RunFor(0.1f);
        }
        while (int.Parse(Screen("labNum").Split('"')[1]) < 2000 && DateTime.Now < end);
        Driver.PointerUp(add);
        Driver.Frame();
        int held = int.Parse(Screen("labNum").Split('"')[1]);
        Assert.InRange(held, 2000, Mathf.FloorToInt((float)Food.money / Price("11")));
        Driver.RunFor(0.2f);
        Assert.Contains("labNum \"" + held + "\"", Screen("BuyRawPanel"));
        Do("click minus10");
        Assert.Contains("labNum \"" + (held - 1000) + "\"", Screen("BuyRawPanel"));

        Do("drag Scrollbar 0.5");
        int half = Mathf.FloorToInt((float)Food.money / Price("11") * 0.5f);
        Assert.Contains("labNum \"" + half + "\"", Screen("BuyRawPanel"));
        Assert.Contains("Totla \"总价:" + (half * Price("11")).ToString("F0") + "\"", Screen("BuyRawPanel"));

        // Each row keeps within the funds; two rows together may not.
        Do("click btnCancel");
        UnlockCookie();
        Do("click batchBuy");
        Do("drag BuyRawItem#1/Scrollbar 0.8");
        Do("drag BuyRawItem#2/Scrollbar 0.8");
        double money = Food.money;
        Do("click btnbuy");
        Assert.Contains("公司资金不足，无法全部采购", Screen());
        Assert.Equal(money, Food.money);
        Assert.Equal(0, Play.packet.getNum("12"));
    }

    [Fact]
    public void PricesRerollDailyAndTheBoardShowsTheTrend()
    {
        Until("RawItem#2/trend \"0\"");
        for (int day = 0; day < 20; day++)
        {
            float before = Play.GetItemBuyPrice("11");
            Play.AccountOnDay();
            GameCenter.Single.RefeshView();
            Driver.Frame();
            float now = Play.GetItemBuyPrice("11");
            Assert.InRange(now, 8, 11);
            Assert.Equal(now - before, Play.GetItemSpread("11"));
            Assert.Contains("RawItem#2/price \"" + Price("11").ToString("F0") + "\"", Screen("RawContent"));
            UnityEngine.UI.Text trend = GameCenter.Single.industryInfo.transform.Find("MakeAndSell/Viewport/Content/Buy/RawContent").transform.GetChild(1).Find("trend").GetComponent<UnityEngine.UI.Text>();
            if (now > before)
            {
                Assert.Equal("+" + (now - before), trend.text);
                Assert.Equal((Color)ConfigColor.red, trend.color);
            }
            else if (now < before)
            {
                Assert.Equal((now - before).ToString(), trend.text);
                Assert.Equal((Color)ConfigColor.greenColor, trend.color);
                return;
            }
        }
        Assert.Fail("the flour price never fell in 20 days");
    }

    [Fact]
    public void FoldHidesTheRawBoard()
    {
        Do("click fold");
        Driver.RunFor(0.3f);
        Assert.False(Food.isRefeshRaw);
        Assert.DoesNotContain("RawItem", Screen());
        Do("click fold");
        Driver.RunFor(0.3f);
        Assert.Contains("RawItem#2/name \"面粉\"", Screen());
    }

    /// <summary>Auto mode buys a recipe's units per product (ProductLine.JudgeCanMakeNum).</summary>
    [Fact]
    public void AutoModeBuysEnoughClothForEachShirt()
    {
        var clothing = new Company(Play, "2");
        Play.myPLine.AddIndustry(clothing);
        clothing.industry.OfType<Market>().First().SetStaffs(0);
        Play.setting.IsAuto = true;
        double money = clothing.money;
        Run(0.5f);
        float shirts = Play.packet.getNum("3");
        float cloth = Play.packet.getNum("13");
        Assert.InRange(shirts, 3, 4);
        // Two cloth a shirt, bought as each shirt is started.
        Assert.Contains(cloth, new float[] { 0, 2 });
        Assert.Equal(money - shirts * 10 - (shirts * 2 + cloth) * Play.GetItemBuyPrice("13", "2"), clothing.money, 3);
    }

    /// <summary>The batch row's unit price is the one its total charges (BuyRawItem.RefreshView).</summary>
    [Fact]
    public void BatchPurchaseShowsThePriceItCharges()
    {
        Play.SatManage.UpdataByID("11");
        Do("click batchBuy");
        Do("click add1");
        Assert.NotEqual(Play.GetItemBuyPrice("11"), Price("11"));
        Assert.Contains("Money \"单价:" + Price("11") + "\"", Screen("BuyRawPanel"));
        Assert.Contains("Totla \"总价:" + (100 * Price("11")).ToString("F0") + "\"", Screen("BuyRawPanel"));
    }
}

using System;
using System.IO;
using System.Linq;
using MellaZo;
using SaveDataPacket;
using UnityEngine;
using Xunit;

/// <summary>
/// Managers, staff, branch buildings and research on the company screen, played through the
/// console on a new game whose day clock is stopped: days pass through GameCenter's own next-day
/// path, which also opens the features on their unlock days.
/// </summary>
[Collection("Engine")]
public class ManagersJobsTests : GameScene
{
    readonly PlayerInfo play;
    readonly Company com;

    public ManagersJobsTests()
    {
        play = StartGame("Normal");
        Do("click 点这里");
        Until("SATInstanceItem#1");
        com = play.myPLine.GetComById("1");
        HideHints();
    }

    /// <summary>Hides the hints on screen without pressing their buttons.</summary>
    static void HideHints()
    {
        HintPanel hint = ObjectManage.GM.GetObject<HintPanel>();
        while (hint.IsActive())
        {
            hint.HideView();
        }
    }

    /// <summary>The hint on screen, which is then closed with its 确定 button.</summary>
    static string Hint()
    {
        string text = Screen("PopupUIManage/HintPanel/BG/contect");
        Do("click 确定");
        return text;
    }

    /// <summary>
    /// Days pass as the clock passes them; the screen's layout pass (AutoLayOut) takes a few
    /// frames.
    /// </summary>
    void Days(int n)
    {
        for (int i = 0; i < n; i++)
        {
            GameCenter.Single.GOToNextDay();
        }
        HideHints();
        Until("SATInstanceItem");
    }

    ManagerData Candidate(string id)
    {
        var manager = new ManagerData { Id = id, Value = 8 };
        play.managers.SetManagerSkillInfo(manager);
        return manager;
    }

    void Market(params string[] ids)
    {
        play.managers.talent.Clear();
        foreach (string id in ids)
        {
            play.managers.talent.Add(Candidate(id));
        }
    }

    [Fact]
    public void HireAndFireManager()
    {
        Assert.Contains("职业经理(将于考拉70年1月3日开放)", Screen("ManagerInfoPanel"));
        Days(2);
        Market("1", "2", "4");
        Do("click HireManager");
        Assert.Contains("\"张伟    初级\"", Screen("ManagerPanel"));
        Assert.Contains("能力:食品公司原料价格降低 8%", Screen("ManagerPanel"));
        double money = com.GetAllMoney();
        float raw = play.GetMakeByRawMoneyAddition("11", "1");
        Do("click ManagerPanel#1/Button");
        Assert.DoesNotContain("ManagerPanel/", Screen());
        Assert.Contains("\"张伟 初级\\n入职时间:考拉70年1月\\n工资:50/天\\n效果:食品公司原料价格降低8%\"", Screen("ManagerInfoPanel"));
        Assert.DoesNotContain("HireManager", Screen("ManagerInfoPanel"));
        Assert.Equal(money, com.GetAllMoney());
        Assert.Equal(raw - 0.08f, play.GetMakeByRawMoneyAddition("11", "1"), 4);
        Assert.Contains("Buy/info/Text \"自动采购\"", Screen("MakeAndSell"));
        // The manager's wage joins the daily wages.
        Days(1);
        Assert.Contains("员工开支:140/日", Screen("IndustryInfo/Com/Staffs"));
        Assert.Equal(2, play.managers.talent.Count);

        money = com.GetAllMoney();
        Do("click ManagerInfo/btnfire");
        Assert.Contains("是否确定解雇职业经理", Hint());
        Assert.Contains("职业经理解雇后无法自动采购材料", Hint());
        Assert.Equal(money - 50, com.GetAllMoney());
        Assert.Null(play.managers.GetManager("1"));
        Assert.DoesNotContain("ManagerInfo/staff", Screen("ManagerInfoPanel"));
        Assert.Equal(raw, play.GetMakeByRawMoneyAddition("11", "1"), 4);
    }

    [Fact]
    public void HireIsRefusedOrAsksFirst()
    {
        Days(2);
        Market("2", "4", "1");
        Do("click HireManager");
        // Charm below the need.
        Do("click ManagerPanel#1/Button");
        Assert.Contains("魅力值未达到要求", Hint());
        // Another company type asks first; cancelling hires nobody.
        Do("click ManagerPanel#2/Button");
        Assert.Contains("公司类型不匹配,特殊效果将失效", Screen("PopupUIManage/HintPanel"));
        Do("click 取消");
        Assert.Empty(play.managers.managers);
        // Not enough money for one wage.
        com.UseMoney(com.GetAllMoney() - 40);
        Do("click ManagerPanel#3/Button");
        Assert.Contains("公司资金不足以支付工资无法雇佣", Hint());
        com.GetMoney(1000);
        Do("click ManagerPanel#3/Button");
        Assert.Equal("1", com.manager.Id);
        // The post is taken.
        Assert.False(play.managers.OfficeManager(play.managers.talent[1], com));
        Driver.Frame();
        Assert.Contains("该公司已有职业经理", Hint());
    }

    [Fact]
    public void ManagerLeavesABrokeCompany()
    {
        Days(2);
        Market("1");
        Assert.True(play.managers.OfficeManager(play.managers.talent[0], com));
        com.UseMoney(com.GetAllMoney() + 1);
        Days(1);
        Assert.Empty(play.managers.managers);
        Assert.Equal("", com.manager.Id);
        Assert.Contains(play.message.message, m => m.Content == "张伟因拖欠工资而离开公司");
        Assert.DoesNotContain("ManagerInfo/staff", Screen("ManagerInfoPanel"));
    }

    /// <summary>The market with no company offers no paid refresh, and its Back closes it.</summary>
    [Fact]
    public void TalentMarketWithoutCompanyClosesByBack()
    {
        GameCenter.Single.industryInfo.managerPanel.InitShowView();
        Assert.Contains("ManagerPanel/Text \"人才市场\"", Screen());
        Assert.DoesNotContain("ManagerPanel/refresh", Screen());
        Do("click Bottom/Back");
        Assert.DoesNotContain("ManagerPanel/", Screen());
    }

    [Fact]
    public void TalentMarketRefreshes()
    {
        Days(2);
        Do("click HireManager");
        double money = com.GetAllMoney();
        Do("click refresh");
        Assert.Contains("刷新将消耗公司资金200", Screen("PopupUIManage/HintPanel"));
        Do("click 确定");
        Assert.Equal(money - 200, com.GetAllMoney());
        Assert.Equal(3, play.managers.talent.Count);
        com.UseMoney(com.GetAllMoney() - 200);
        Do("click refresh");
        Do("click 确定");
        Assert.Contains("公司资金不足", Hint());
        Assert.Equal(200, com.GetAllMoney());

        // The free weekly refresh, with its message.
        Market("1");
        Days(7);
        Assert.Equal(3, play.managers.talent.Count);
        Assert.Contains(play.message.message, m => m.Content == "人才市场更新简历");
    }

    [Fact]
    public void HireFireAndAssignStaff()
    {
        // 6 staff, room for 10: +10 is capped at 4 new hires at 50 each.
        double money = com.GetAllMoney();
        Do("click Com/Staffs/btnhire");
        Do("click Add10");
        Assert.Contains("ManageStaffPanel/Num \"4\"", Screen("ManageStaffPanel"));
        Assert.Contains("中介费用:200", Screen("ManageStaffPanel"));
        Assert.Contains("目标:10", Screen("ManageStaffPanel"));
        Do("click ManageStaffPanel/OK");
        Assert.Equal(10, com.GetAllStaff());
        Assert.Equal(4, com.staffs.Num);
        Assert.Equal(money - 200, com.GetAllMoney());

        // Moving an idle member to the sales market.
        Market market = com.industry.Find(i => i is Market) as Market;
        GameCenter.Single.industryInfo.managestaff.ShowMakeStaff(market);
        Do("click Add1");
        Do("click Minus1");
        Do("click Add10");
        Assert.Contains("目标:6", Screen("ManageStaffPanel"));
        Do("click Minus1");
        Do("click Minus1");
        Do("click Minus1");
        Do("click ManageStaffPanel/OK");
        Assert.Equal(3, market.GetData().Staffs.Num);
        Assert.Equal(3, com.staffs.Num);

        // Firing takes the idle staff first.
        Do("click Com/Staffs/btnfire");
        Do("click Add1");
        Do("click Add10");
        Assert.Contains("目标:0", Screen("ManageStaffPanel"));
        Do("click Minus10");
        Do("click Add1");
        Do("click Add1");
        Do("click ManageStaffPanel/OK");
        Assert.Equal(8, com.GetAllStaff());
        Assert.Equal(1, com.staffs.Num);
        Assert.Equal(money - 200, com.GetAllMoney());
    }

    [Fact]
    public void HoldingAStepButtonRepeats()
    {
        BuildData house = play.buildManage.InitBuild("1004");
        house.Com = "1";
        play.buildManage.GetBuildData().BuyID.Add(house);
        Do("click Com/Staffs/btnhire");
        // A short press is one step; held past half a second it repeats until released.
        Do("hold Add1 0.3");
        Assert.Contains("ManageStaffPanel/Num \"1\"", Screen("ManageStaffPanel"));
        // Held, it repeats; the timer thread may lag under load, so the hold lasts until it has.
        GameObject add1 = GameCenter.Single.industryInfo.transform.Find("ManageStaffPanel/Add1").gameObject;
        Driver.PointerDown(add1);
        DateTime end = DateTime.Now.AddSeconds(10);
        while (int.Parse(Screen("ManageStaffPanel/Num").Split('"')[1]) < 5 && DateTime.Now < end)
        {
            Driver.Frame();
        }
        Driver.PointerUp(add1);
        int num = int.Parse(Screen("ManageStaffPanel/Num").Split('"')[1]);
        Assert.InRange(num, 5, 20);
        Driver.RunFor(0.2f);
        Assert.Contains("ManageStaffPanel/Num \"" + num + "\"", Screen("ManageStaffPanel"));
    }

    [Fact]
    public void LoweringTheTotalChargesNoFee()
    {
        double money = com.GetAllMoney();
        Do("click Com/btnstaffs");
        Do("click Add1");
        Do("click Add1");
        Do("click Minus10");
        Assert.Contains("目标:0", Screen("ManageStaffPanel"));
        Do("click ManageStaffPanel/OK");
        Assert.Equal(0, com.GetAllStaff());
        Assert.Equal(money, com.GetAllMoney());
    }

    [Fact]
    public void OverHousingNothingIsPaidBack()
    {
        // A branch filled and then sold: staff stay above housing until the next settlement.
        BuildData house = play.buildManage.InitBuild("1001");
        house.Com = "1";
        play.buildManage.GetBuildData().BuyID.Add(house);
        com.SetStaffs(com.staffs.Num + 8);
        play.buildManage.SellBuildData(house);
        double money = com.GetAllMoney();
        Do("click Com/Staffs/btnhire");
        Do("click Add1");
        Assert.Contains("ManageStaffPanel/Num \"0\"", Screen("ManageStaffPanel"));
        Do("click ManageStaffPanel/OK");
        Assert.Equal(14, com.GetAllStaff());
        Assert.Equal(money, com.GetAllMoney());

        // Setting the total is capped at housing, which lets staff go without a fee either way.
        Do("click Com/btnstaffs");
        Do("click Add1");
        Assert.Contains("目标:10", Screen("ManageStaffPanel"));
        Do("click ManageStaffPanel/OK");
        Assert.Equal(10, com.GetAllStaff());
        Assert.Equal(money, com.GetAllMoney());
    }

    [Fact]
    public void BuyAndSellBranch()
    {
        Assert.Contains("分店管理(将于考拉70年1月7日开放)", Screen("shopBuild"));
        Days(6);
        Assert.Contains("\"分店数量:0/2\"", Screen("shopBuild"));
        BuildManageData data = play.buildManage.GetBuildData();
        data.TodayFee = 100;
        data.ShowID[0].Id = "1001";
        Do("click info/btnBuild");
        Assert.Contains("商铺中心", Screen("BuildPanel"));
        Assert.Contains("BuildItem#1/price \"总价:8000\"", Screen("BuildPanel"));
        Assert.Equal(4, Screen("BuildPanel").Split("\"购买\"").Length - 1);

        Do("click BuildItem#1/Button");
        Do("click 确定");
        Assert.Contains("公司资金不足无法购买", Hint());
        com.GetMoney(10000);
        double money = com.GetAllMoney();
        Do("click BuildItem#1/Button");
        Do("click 确定");
        Assert.Equal(money - 8000, com.GetAllMoney());
        Assert.Equal(20, com.GetCanStaffs());
        Assert.Contains("BuildItem#1/Button/Text \"已售出\"", Screen("BuildPanel"));

        // At the company's cap a second buy is refused.
        com.GetMoney(100000);
        com.companyData.MaxBuild = 1;
        Do("click BuildItem#2/Button");
        Do("click 确定");
        Assert.Contains("该公司分店已达上限，无法购买", Hint());

        // New listings for an invitation card (item 301).
        Do("click BuildPanel/Button");
        Assert.Contains("商铺邀请函不足", Hint());
        play.AddCollect("301", 1);
        Do("click BuildPanel/Button");
        Do("click 确定");
        Assert.Contains("刷新成功", Hint());
        Assert.Equal(0, play.GetCollectNum("301"));
        Assert.Equal(4, Screen("BuildPanel").Split("\"购买\"").Length - 1);
        // A licence to raise the cap comes from the auction house.
        Do("click info/btnAddBuild");
        Assert.Contains("尚未获得该公司分店许可证", Hint());

        GameCenter.Single.industryInfo.ShowMyBuild();
        Assert.Contains("容纳员工:10个", Screen("StaffsAndBuildPanel"));
        money = com.GetAllMoney();
        data.TodayFee = 100;
        Do("click StaffsAndBuildPanel/build/Viewport/Content/BuildItem/Button");
        Do("click 确定");
        Assert.Equal(money + 7200, com.GetAllMoney(), 1);
        Assert.Equal(10, com.GetCanStaffs());
    }

    /// <summary>Buy pressed twice before the first confirm buys the listed property once.</summary>
    [Fact]
    public void ListedBranchIsBoughtOnce()
    {
        Days(6);
        BuildManageData data = play.buildManage.GetBuildData();
        data.TodayFee = 100;
        data.ShowID[0].Id = "1001";
        com.GetMoney(100000);
        double money = com.GetAllMoney();
        int bought = data.BuyID.Count;
        Do("click info/btnBuild");
        Do("click BuildItem#1/Button");
        Do("click BuildItem#1/Button");
        Do("click 确定");
        Do("click 确定");
        Assert.Contains("该房已售出，不可购买", Hint());
        Assert.Equal(bought + 1, data.BuyID.Count);
        Assert.Equal(money - 8000, com.GetAllMoney());
    }

    /// <summary>A save made before a tech was in the table loads with that tech at level 0.</summary>
    [Fact]
    public void TechMissingFromTheSaveStartsAtLevelZero()
    {
        play.SaveData();
        PlayerData data = ProtobufSerializer.DeSerialize<PlayerData>(PlayerData.Parser, RWLocalFile.ReadFileToString(Path.Combine(GlobalData.SavePath(), "SaveFile.sav")));
        data.Satdata.Data.Remove(data.Satdata.Data.First(t => t.Id == "11"));
        RWLocalFile.WriteFile(GlobalData.SavePath(), "SaveFile.sav", ProtobufSerializer.Serialize(data));
        ContinueSavedGame();
        Do("click ComItem#2/Button");
        Until("\"原料采购  0/5\"");
    }

    [Fact]
    public void RaisingTheBranchCapEntersNoRace()
    {
        play.AddCollect("100", 1);
        double money = play.flowMoney;
        GameCenter.Single.ShowColloctPanel();
        HideHints();
        Do("click AuctionItem/Button");
        Assert.Contains("ChangeSllot/Text \"增加公司房产上限\"", Screen());
        // The popup's Ok belongs to the race's company choice.
        ScreenConsole.Execute("click ChangeSllot/Ok", new StringWriter());
        Driver.Frame();
        Assert.Equal(money, play.flowMoney);
        Do("click ChangeSllot/Scroll View/Viewport/Content/item");
        Assert.Equal(3, com.GetBuildMaxNum());
    }

    [Fact]
    public void ResearchFinishesAndGivesItsBonus()
    {
        double money = com.GetAllMoney();
        float raw = play.GetMakeByRawMoneyAddition("11", "1");
        Do("click SATInstanceItem#1/Button");
        Assert.Equal(money - 1000, com.GetAllMoney());
        Assert.Contains("SATInstanceItem#1/Maxlv \"剩余3天\"", Screen("ScienceAndTechnologyPanel"));
        Days(1);
        Assert.Contains("SATInstanceItem#1/Maxlv \"剩余:2天\"", Screen("ScienceAndTechnologyPanel"));
        Days(1);
        Assert.Contains("\"原料采购  1/5\"", Screen("ScienceAndTechnologyPanel"));
        Assert.Contains("SATInstanceItem#1/Button/Text \"升级\"", Screen("ScienceAndTechnologyPanel"));
        Assert.Equal(raw - 0.05f, play.GetMakeByRawMoneyAddition("11", "1"), 4);

        // A new product: the row leaves the open list for the finished popup.
        com.GetMoney(5000);
        Do("click SATInstanceItem#4/Button");
        Assert.DoesNotContain("2", play.SatManage.products["1"]);
        Days(2);
        Assert.Contains("2", play.SatManage.products["1"]);
        Assert.DoesNotContain("新品研发", Screen("MakeAndSell"));
        Do("click btnCompelet");
        Assert.Contains("\"新品研发  1/1\"", Screen("GameCenter/IndustryInfo/ScienceAndTechnologyPanel"));
        Assert.Contains("已满级", Screen("GameCenter/IndustryInfo/ScienceAndTechnologyPanel"));
        Do("click ScienceAndTechnologyPanel/Close");

        // Too little money starts nothing.
        com.UseMoney(com.GetAllMoney() - 100);
        Do("click SATInstanceItem#1/Button");
        Assert.Contains("公司资金不足，无法升级或开启", Hint());
        Assert.Null(play.SatManage.GetUpdateSATDate("11"));
    }
}

using System.Linq;
using MellaZo;
using UnityEngine;
using Xunit;

/// <summary>
/// The company jobs through the Init scene as the host builds it: company list, creating a company,
/// the company screen and its feature menu, deposit and withdraw, staff, production lines, the
/// daily settlement and the home bar. Days pass only when a test says.
/// </summary>
[Collection("Engine")]
public class CompanyJobsTests : GameScene
{
    const string Hint = "PopupUIManage/HintPanel/BG/";
    const string Row = "CommpanyList/Scroll View/Viewport/Content/ComItem#2/";
    PlayerInfo play;
    Company com;

    /// <summary>A new easy game with the first goal tip confirmed and the day clock stopped.</summary>
    public CompanyJobsTests()
    {
        StartGame("Easy");
        Started();
    }

    void Started()
    {
        Until("创办时间");
        GameCenter.Single.StopGame(true);
        play = ObjectManage.GM.GetObject<PlayerInfo>();
        com = play.myPLine.productLine[0];
    }

    /// <summary>Waits for a hint with this text and presses its first button.</summary>
    static void Answer(string text)
    {
        Until(Hint + "contect \"" + text + "\"");
        Do("click " + Hint + "Buttons/" + (Screen(Hint + "Buttons").Contains("Button#1") ? "Button#1" : "Button"));
    }

    /// <summary>Opens the company screen and waits for its staged layout pass to end.</summary>
    void OpenCompany()
    {
        Do("click " + Row + "Button");
        Until("addLine/Button");
    }

    [Fact]
    public void CompanyListFollowsMoneyAndOpensTheCompanyScreen()
    {
        Assert.Contains(Row + "name \"" + com.name + "\"", Screen());
        com.GetMoney(500);
        Driver.Frame();
        Assert.Contains(Row + "Property \"可用资产:" + com.money.ToUnitString("") + "\"", Screen());

        OpenCompany();

        string head = Screen("GameCenter/IndustryInfo/Com");
        Assert.Contains("info \"流动资产:" + com.money.ToUnitString() + "\\n分店数量:0/" + com.GetBuildMaxNum() + "\"", head);
        int wages = com.staffs.Wages * com.GetAllStaff() + com.manager.Likeid;
        Assert.Contains("staff \"员工数量:" + com.GetAllStaff() + "/" + com.GetCanStaffs() + "(空闲: 0人)\\n员工开支:" + wages + "/日\"", head);
        Assert.DoesNotContain("CommpanyList", Screen());
    }

    [Fact]
    public void CreateCompanyChecksChoiceTypeAndPersonalMoney()
    {
        string items = "CreateComPanel/Scroll View/Viewport/Content/";
        XmlData table = new XmlData("Company");
        Do("click CreateCom");
        Assert.Contains(items + "item#1/type \"" + com.name + "(已创办)\"", Screen());
        Assert.Contains(items + "item#2/type \"" + table["2"]["name"] + "公司\"", Screen());
        Do("click btnCreate");
        Answer("请选择需要创办公司");
        Do("click " + items + "item#1");
        Do("click btnCreate");
        Answer("无法创办同类型公司");
        Do("click " + items + "item#2");
        double need = MyConvert.StringToInt(table["2"]["minmoney"]);
        Assert.True(play.flowMoney < need);
        Do("click btnCreate");
        Answer("个人资金不足，可从公司资金中转出到个人资金");
        Assert.Single(play.myPLine.productLine);

        play.GetMoney(need);
        double flow = play.flowMoney;
        Do("click btnCreate");

        Assert.Equal(flow - need, play.flowMoney);
        Company made = play.myPLine.productLine[1];
        Assert.Equal("2", made.typeid);
        Assert.Equal(MyConvert.StringToInt(table["2"]["freemoney"]), made.money);
        Assert.Contains("ComItem#3/name \"" + made.name + "\"", Screen());
        Assert.DoesNotContain("CreateComPanel", Screen());
    }

    /// <summary>
    /// The feature menu (its view starts hidden; SetButtonState(true) brings it up, as Back from a
    /// sub-panel does) shows when locked features open, and a day passing with it shown redraws it
    /// (SetButtonState once recursed through BuildPanel.HideView and IndustryInfo.RefreshView).
    /// </summary>
    [Fact]
    public void FeatureMenuShowsLocksAndSurvivesADay()
    {
        string menu = "IndustryInfo/buttonPanel/Viewport/Content/";
        OpenCompany();
        GameCenter.Single.industryInfo.SetButtonState(true);
        Driver.Frame();
        Assert.Contains(menu + "btnStaffsManage/mask/Text \"" + play.unLockManage.GetOpenPlayTime("3") + "\"", Screen());
        Assert.DoesNotContain("addLine/Button", Screen());
        Do("click btnStaffsManage");
        Assert.Contains(menu + "btnStaffsManage", Screen());

        Do("click btnComSAT");
        Assert.Contains("Bottom/title1 \"科技研究\"", Screen());
        Assert.DoesNotContain(menu, Screen());
        Do("click Bottom/Back");
        GameCenter.Single.GOToNextDay();
        Driver.Frame();

        Assert.Contains(menu + "btnComSAT", Screen());
        Do("click Bottom/Back");
        Assert.False(GameCenter.Single.industryInfo.IsActive());
        Assert.Contains(Row + "name", Screen());
    }

    [Fact]
    public void DepositAndWithdrawMoveWholeTenThousandsWithFees()
    {
        play.GetMoney(25000 - play.flowMoney);
        double money = com.money;
        OpenCompany();
        Do("click btnInto");
        Do("click ChangeValuePanel/Add10");
        Assert.Contains("ChangeValuePanel/Num \"2万\"", Screen());
        Do("click ChangeValuePanel/OK");
        Assert.Equal(5000, play.flowMoney);
        Assert.Equal(money + 20000 * (100 - com.intoFee) / 100.0, com.money, 2);

        money = com.money;
        Do("click btnOut");
        Do("click ChangeValuePanel/Add1");
        Do("click ChangeValuePanel/OK");
        Assert.Equal(money - 10000, com.money);
        Assert.Equal(5000 + 10000 * (100 - com.outFee) / 100.0, play.flowMoney, 2);
    }

    /// <summary>The open money panel redraws the company's balance as it changes (it called an empty RefreshView).</summary>
    [Fact]
    public void OpenMoneyPanelFollowsCompanyMoney()
    {
        OpenCompany();
        Do("click btnOut");
        com.GetMoney(700);
        Driver.Frame();
        Assert.Contains("ChangeValuePanel/Commpany/now \"" + com.money.ToUnitString("") + "\\n", Screen());
    }

    [Fact]
    public void StaffButtonsOpenTheStaffPanelForTheCompany()
    {
        OpenCompany();
        Do("click btnhire");
        Assert.True(GameCenter.Single.industryInfo.managestaff.IsActive());
        Assert.Contains("ManageStaffPanel/info/staffs \"当前:" + com.GetAllStaff(), Screen());
    }

    [Fact]
    public void BuyProductionLineChargesTheCompanyUpToFiveLines()
    {
        OpenCompany();
        double money = com.money;
        Do("click addLine/Button");
        Until(Hint + "Hand \"帮助\"");
        Do("click " + Hint + "Buttons/Button");
        Answer("是否消耗公司资金 " + com.newLine + " 增加一条生产线");
        Assert.Equal(money - com.newLine, com.money);
        Assert.Equal(2, com.industry.Count(i => i is ProductLine));
        Until("Staffs/Content/item#2/item/num \"0人");

        com.UseMoney(com.money - com.newLine + 1);
        Do("click addLine/Button");
        Answer("是否消耗公司资金 " + com.newLine + " 增加一条生产线");
        Answer("公司资金不足");
        Assert.Equal(2, com.industry.Count(i => i is ProductLine));

        com.GetMoney(com.newLine * 3);
        for (int i = 0; i < 3; i++)
        {
            Until("addLine/Button");
            Do("click addLine/Button");
            Answer("是否消耗公司资金 " + com.newLine + " 增加一条生产线");
        }
        Assert.Equal(5, com.industry.Count(i => i is ProductLine));
        Until("Staffs/Content/item#5/item/num");
        Assert.DoesNotContain("addLine/Button", Screen());

        // With the market that makes six industries, a purchase adds nothing and charges nothing.
        com.GetMoney(com.newLine);
        money = com.money;
        com.BuyProductLine(delegate { });
        Driver.Frame();
        Answer("是否消耗公司资金 " + com.newLine + " 增加一条生产线");
        Assert.Equal(money, com.money);
        Assert.Equal(5, com.industry.Count(i => i is ProductLine));
    }

    /// <summary>Back pressed during the screen's staged layout pass leaves the next opening whole.</summary>
    [Fact]
    public void BackDuringLayoutLeavesTheNextOpeningWhole()
    {
        Do("click " + Row + "Button");
        Do("click Bottom/Back");
        Assert.Contains(Row + "name", Screen());
        OpenCompany();
    }

    /// <summary>
    /// Wages are paid first and staff over the capacity leave after; a balance pushed below zero
    /// only warns, and the next settlement bankrupts the company and clears its materials and
    /// products (the material ids were once split with ':').
    /// </summary>
    [Fact]
    public void DailySettlementPaysWagesWarnsThenGoesBroke()
    {
        XmlData msg = new XmlData("Msg");
        string typeName = new XmlData("Company")[com.typeid]["name"];
        string[] materials = new XmlData("Company")[com.typeid]["material"].Split(';');
        string product = play.SatManage.products[com.typeid][0];
        foreach (string id in materials.Append(product))
        {
            play.packet.AddItem(id, 50);
        }
        double money = com.money;
        int wages = com.staffs.Wages * com.GetAllStaff() + com.manager.Likeid;
        com.freeRoom = 1;

        GameCenter.Single.GOToNextDay();

        Assert.Equal(money - wages, com.money);
        Assert.Equal(1, com.GetAllStaff());
        Assert.Equal(0, com.industry.OfType<ProductLine>().First().GetData().Staffs.Num);

        com.UseMoney(com.money - 1);
        GameCenter.Single.GOToNextDay();
        Assert.True(com.money < 0);
        Assert.Contains(play.message.message, m => m.Content == string.Format(msg["9"]["desc"], typeName));
        Assert.Equal(50f, play.packet.getNum(materials[1]));

        GameCenter.Single.GOToNextDay();

        Assert.Equal(0, com.money);
        Assert.Equal(0, com.GetAllStaff());
        Assert.All(materials.Append(product), id => Assert.Equal(0f, play.packet.getNum(id)));
        Assert.Contains(play.message.message, m => m.Content == string.Format(msg["5"]["desc"], typeName));
    }

    [Fact]
    public void HomeBarShowsDateMoneyAndSwitchesTabs()
    {
        string bar = "GameCenter/HomeFrame/";
        Until(bar + "Head/Box/lab2/NowMoney \"" + play.flowMoney.ToUnitString("") + "\"");
        Until(bar + "Head/Box/lab1/AllMoney \"" + (play.flowMoney + com.money).ToUnitString("") + "\"");
        Assert.Contains(bar + "Head/Broad/Time/Year/diff \"年(简单)\"", Screen());
        GameCenter.Single.GOToNextDay();
        Until(bar + "Head/Broad/Time/Day \"" + play.GameTime().Day + "\"");

        Do("click btnStock");
        Assert.True(GameCenter.Single.hospital.IsActive());
        Assert.False(GameCenter.Single.commpanyList.IsActive());
        Do("click btnCompany");
        Assert.Contains(Row + "name", Screen());
    }

    /// <summary>Above 2^24 a float count could not take a step of one; both labels reach the new sums.</summary>
    [Fact]
    public void HomeBarCountsSmallChangesOnLargeSums()
    {
        string box = "HomeFrame/Head/Box/";
        play.GetMoney(2e7);
        Until(box + "lab1/AllMoney \"" + (play.flowMoney + com.money).ToUnitString("") + "\"");
        play.GetMoney(50);
        Until(box + "lab2/NowMoney \"" + play.flowMoney.ToUnitString("") + "\"");
        Until(box + "lab1/AllMoney \"" + (play.flowMoney + com.money).ToUnitString("") + "\"");
    }

    /// <summary>Collectibles used outside PlayerInfo (here a shop invitation) show in the charm by the next day.</summary>
    [Fact]
    public void CharmLabelCatchesUpWithCollectiblesUsedElsewhere()
    {
        string charm = "HomeFrame/Head/Box/lab3/NowMoney \"";
        play.AddCollect("301", 1);
        Assert.Contains(charm + new XmlData("Auction")["301"]["addcharm"] + "\"", Screen());
        play.buildManage.RefeshBuild(com.typeid);
        Assert.Equal(0f, play.GetCollectNum("301"));

        GameCenter.Single.GOToNextDay();

        Assert.Contains(charm + "0\"", Screen());
    }

    /// <summary>On a loaded game personal money counts toward a new value too (HomeFrame was subscribed twice).</summary>
    [Fact]
    public void LoadedGameCountsPersonalMoneyUp()
    {
        play.SaveData();
        GameCenter.Single.OverGame();
        Until("StartScene/Continue [button]");
        Do("click Continue");
        Started();
        string label = "HomeFrame/Head/Box/lab2/NowMoney \"";
        Until(label + play.flowMoney.ToUnitString("") + "\"");

        play.GetMoney(4000);
        Driver.Frame();

        Assert.DoesNotContain(label + play.flowMoney.ToUnitString("") + "\"", Screen());
        Until(label + play.flowMoney.ToUnitString("") + "\"");
    }
}

/*
 * Drives the hospital, bar, business cooperation, achievement, unlock and money-transfer features
 * of a Normal game through screen-console clicks and direct calls on the player's managers, then
 * checks both model fields and the printed screen. The constructor leaves each test on a new game
 * with the day clock held, so days pass only through Days, which runs the player's own daily
 * settlement, closes the hints it raised and redraws. OpenHospital, OpenCompany, Unlock and
 * AcceptOffer chain these steps; AcceptOffer relies on Unlock to reach the cooperation's opening
 * day first. Many expected numbers are read back from XmlData tables or the managers' own fields,
 * so the checks follow the configuration.
 */
using System;
using MellaZo;
using UnityEngine;
using Xunit;

/// <summary>
/// The hospital, the bar, business cooperation, achievements, unlocks and the value popup, played
/// through the Init scene as the host builds it. Days are passed with the day's own settlement.
/// </summary>
[Collection("Engine")]
public class HospitalJobsTests : GameScene
{
    public HospitalJobsTests()
    {
        // The day clock is held; each test passes days itself. The daily ad notice is turned off.
        StartGame("Normal");
        Play.setting.AwardAttention = false;
    }

    /// <summary>
    /// Evaluated on each access, so after a save is continued it returns whatever AchievesManage
    /// the object registry then holds.
    /// </summary>
    static AchievesManage Achieves => ObjectManage.GM.GetObject<AchievesManage>();

    /// <summary>
    /// Settles n days back to back with no frame in between, so hints raised on the way pile up;
    /// they are closed once at the end, then the view is refreshed and one frame applies it. With n
    /// of zero only the hint closing and redraw happen.
    /// </summary>
    static void Days(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Play.AccountOnDay();
        }
        CloseHints(holdClock: true);
        GameCenter.Single.RefeshView();
        Driver.Frame();
    }

    /// <summary>
    /// Opens the panel behind btnStock, closes its first-use hints, and forces a hospital redraw so
    /// the text returned, limited to the HospitalPanel subtree, matches the current model.
    /// </summary>
    static string OpenHospital()
    {
        Do("click btnStock");
        CloseHints(holdClock: true);
        GameCenter.Single.hospital.RefreshView();
        return Screen("HospitalPanel");
    }

    [Fact]
    public void FatherRecoversFromCriticalThenSurgeryRestoresHealth()
    {
        // At the start the father is at 100 of 100 health, in the critical state that ends after
        // five days, with nursing at level 1.
        string screen = OpenHospital();
        Assert.Contains("hpB \"100/100\"", screen);
        Assert.Contains("state \"病危抢救中，5天后脱离危险\"", screen);
        Assert.Contains("name \"护理技术   等级:1\"", screen);
        // Surgery is refused in the critical state; the refusal hint is closed before days pass,
        // or it would stay on top of later screens.
        Do("click BtnOperation");
        Assert.Contains("当前状态下无法进行手术治疗", Screen());
        CloseHints(holdClock: true);

        HospitalManage hospital = Play.hospital;
        // Five days end the critical state, moving State to "3", from which surgery is allowed.
        Days(5);
        Assert.Equal("3", hospital.State);
        // Health is set below full so the surgery gain can be traced from a known value.
        hospital.hosHp = 50;
        // Read before the click: totalOpMoney must grow by exactly this one fee, and the cost line
        // then shows it with a count of 1.
        float fee = hospital.opMoney;
        Do("click BtnOperation");
        Assert.Equal("2", hospital.State);
        Assert.Equal(fee, hospital.totalOpMoney);
        Assert.Contains("opMoney \"" + fee.ToUnitString() + "(共1次)\"", Screen("HospitalPanel"));
        // How long state "2" lasts comes from the hospital status config.
        int surgeryDays = MyConvert.StringToInt(hospital.hosStatusConfing["2"]["value"]);
        int gain = hospital.hosSurgery;
        Days(surgeryDays);
        if (hospital.State == "3")
        {
            // Surgery adds hosSurgery once and each day takes hosDown: with a gain of 20, a 3-day
            // surgery and hosDown 2, health ends at 50 + 20 - 6 = 64.
            Assert.Equal(50 + gain - surgeryDays * hospital.hosDown, hospital.hosHp);
        }
        else
        {
            // A worsening during surgery fails it.
            Assert.Equal("5", hospital.State);
        }
    }

    [Fact]
    public void MedicineStopsAWorsening()
    {
        OpenHospital();
        HospitalManage hospital = Play.hospital;
        Days(5);
        // A worsening is started directly rather than waited for, so the medicine button has
        // something to treat.
        hospital.StartWorsenEvent(false);
        int down = hospital.hosDown;
        // The hint names the cure; only confirming it applies the medicine.
        Do("click BtnMedcine");
        Assert.Contains("contect \"对症下药\"", Screen());
        Do("click 确定");
        Assert.Contains("药物使用成功", Screen());
        Assert.Equal("3", hospital.State);
        // Medicine takes event 1's downup off the daily loss, e.g. from 5 to 3 with downup 2, ends
        // the worsening back at state "3" and completes achievement 5.
        Assert.Equal(down - MyConvert.StringToInt(hospital.hoseventConfing["1"]["downup"]), hospital.hosDown);
        Assert.True(Achieves.AchieveData["5"].Iscomplete);
    }

    [Fact]
    public void ResearchLowersTheDailyLoss()
    {
        OpenHospital();
        HospitalManage hospital = Play.hospital;
        // The money makes sure skill 101's research price is affordable.
        Play.GetMoney(100000);
        double money = Play.flowMoney;
        int down = hospital.hosDown;
        SaveDataPacket.HospitalSkill skill = hospital.GetDataById("101");
        float price = skill.Money;
        Do("click Content/item#1/Button");
        // The price is charged at the click, and the row then shows the days remaining instead of
        // the buy state.
        Assert.Equal(money - price, Play.flowMoney);
        Assert.Contains("Maxlv \"剩余", Screen("HospitalPanel/Content/item#1"));
        // Research finishes after the config's time in days.
        Days(MyConvert.StringToInt(hospital.hosTechConfig["101"]["time"]));
        // Level 1 takes the skill's value off the daily loss, floored at 1: hosDown 3 with a value
        // of 5 gives max(1, -2) = 1.
        Assert.Equal(1, skill.Lv);
        // The daily loss is at least 1.
        Assert.Equal(Math.Max(1, down - MyConvert.StringToInt(hospital.hosTechConfig["101"]["value"])), hospital.hosDown);
        // The panel shows the level plus one: 1 at the start, 2 once the skill reaches level 1.
        Assert.Contains("name \"护理技术   等级:2\"", Screen("HospitalPanel"));
    }

    /// <summary>The ad discounts on medicine and surgery lower that use only, not later prices.</summary>
    [Fact]
    public void DiscountLowersOnlyThatUse()
    {
        OpenHospital();
        HospitalManage hospital = Play.hospital;
        Days(5);
        float med = hospital.medMoney, op = hospital.opMoney;
        // Non-zero fuliDays and fubaoDays switch on the two ad discounts; the costs below expect
        // 80% of each price rounded up, e.g. 1234 becomes ceil(987.2) = 988.
        GameCenter.Single.fuliDays = 7;
        GameCenter.Single.fubaoDays = 7;
        hospital.StartWorsenEvent(false);
        Do("click BtnMedcine");
        Do("click BtnOperation");
        Assert.Equal(Mathf.Ceil(med * 0.8f), hospital.totalMedMoney);
        Assert.Equal(Mathf.Ceil(op * 0.8f), hospital.totalOpMoney);
        // With the discounts off the panel must show the prices read before, which proves the
        // discount did not lower them in place.
        GameCenter.Single.fuliDays = 0;
        GameCenter.Single.fubaoDays = 0;
        GameCenter.Single.hospital.RefreshView();
        Assert.Contains("operation \"" + op.ToUnitString() + "/次", Screen("HospitalPanel"));
        Assert.Contains("medcine \"" + med.ToUnitString() + "/次", Screen("HospitalPanel"));
    }

    [Fact]
    public void UnpaidBillBlocksTreatmentAndDoublesTheLoss()
    {
        OpenHospital();
        HospitalManage hospital = Play.hospital;
        Days(5);
        // From day 5 the bill is taken daily.
        hospital.lastTotalMoney = 1e12f;
        // The bill cannot be paid, so the next day leaves isPay false and doubles hosDown, e.g.
        // from 3 to 6.
        int down = hospital.hosDown;
        Days(1);
        Assert.False(hospital.isPay);
        Assert.Equal(down * 2, hospital.hosDown);
        Assert.Contains("(余额不足,设备停行)", Screen("HospitalPanel/Money"));
        // While unpaid, surgery is refused with a hint to settle the last bill first.
        Do("click BtnOperation");
        Assert.Contains("请先结算上月账单", Screen());
        CloseHints(holdClock: true);
        // A bill of 1 is payable, and the next settlement restores the undoubled loss.
        hospital.lastTotalMoney = 1;
        Days(1);
        Assert.True(hospital.isPay);
        Assert.Equal(down, hospital.hosDown);
    }

    [Fact]
    public void LifePotionRevivesOnceThenFatherDies()
    {
        HospitalManage hospital = Play.hospital;
        Days(5);
        // One life potion is given and health set to 1, so the next day's loss would leave nothing
        // without it.
        Play.AddCollect("200", 1);
        hospital.hosHp = 1;
        Play.AccountOnDay();
        // Health is floored at 0 before hospital_revive is added: with hosDown 3 and a revive of
        // 50 the result is max(0, -2) + 50 = 50, and the potion is spent.
        Assert.Equal(Math.Max(0, 1 - hospital.hosDown) + hospital.hospital_revive, hospital.hosHp);
        Assert.Equal(0, Play.GetCollectNum("200"));
        CloseHints(holdClock: true);
        // With no potion left, a settlement at health 1 ends the game: the death hint is searched
        // for under the other hints, acknowledged, and the game-over screen must follow.
        hospital.hosHp = 1;
        Play.AccountOnDay();
        Driver.Frame();
        CloseHints("父亲因病去世", holdClock: true);
        Do("click 了解");
        Until("\"游戏结束\"");
    }

    [Fact]
    public void MoneyAdPaysOnceThenCoolsDown()
    {
        // Bar row 1 is the money ad, ready to watch at the start.
        Do("click btnBar");
        Assert.Contains("BarItem#1/Button/Text \"观看\"", Screen("BarPanel"));
        double money = Play.flowMoney;
        Do("click BarItem#1/Button");
        // It pays 8000 at once; a second click while it cools down pays nothing, and after seven
        // days the row is ready again.
        Assert.Equal(money + 8000, Play.flowMoney);
        Assert.Contains("BarItem#1/Button/Text \"冷却中\"", Screen("BarPanel"));
        Do("click BarItem#1/Button");
        Assert.Equal(money + 8000, Play.flowMoney);
        Days(7);
        Do("click btnBar");
        Assert.Contains("BarItem#1/Button/Text \"观看\"", Screen("BarPanel"));
    }

    /// <summary>A loaded save whose ad list is empty gets every ad back.</summary>
    [Fact]
    public void EmptyAdListIsRebuiltOnLoad()
    {
        // The ad list is emptied and saved, so the continued game loads an empty list; the first
        // bar row must still offer its ad.
        Play.awradManage.data.Data.Clear();
        Play.SaveData();
        ContinueSavedGame();
        CloseHints(holdClock: true);
        Do("click btnBar");
        Assert.Contains("BarItem#1/Button/Text \"观看\"", Screen("BarPanel"));
    }

    [Fact]
    public void AdReadyNoticeLeadsToTheBar()
    {
        // With the notice on, one settlement raises the angel fund hint, and its go button must
        // open the bar at that row.
        Play.setting.AwardAttention = true;
        Play.AccountOnDay();
        Driver.Frame();
        CloseHints("银行有一份天使基金待查收", holdClock: true);
        Do("click 前往");
        Assert.Contains("BarItem#1/Mtype \"天使基金\"", Screen("BarPanel"));
    }

    /// <summary>The low-health warning offers the life potion for an ad, once.</summary>
    [Fact]
    public void LifePotionAdFromTheLowHealthWarning()
    {
        Days(5);
        // Health 10 after five days makes the day's warning offer an ad for a potion; after one
        // use, the next day's warning no longer offers it.
        Play.hospital.hosHp = 10;
        Play.AccountOnDay();
        Driver.Frame();
        CloseHints("观看广告", holdClock: true);
        Do("click 观看广告");
        Assert.Contains("已获得广告奖励", Screen());
        Assert.Equal(1, Play.GetCollectNum("200"));
        CloseHints(holdClock: true);
        Play.AccountOnDay();
        Driver.Frame();
        Assert.DoesNotContain("观看广告", Screen());
    }

    [Fact]
    public void HpAdLengthensTheCriticalStage()
    {
        // Bar row 2 sets LateDay to 1, which keeps the critical state "1" one day past the usual
        // five: still "1" after five days, "3" after six.
        Do("click btnBar");
        Do("click BarItem#2/Button");
        Assert.Equal(1, Play.hospital.LateDay);
        Days(5);
        Assert.Equal("1", Play.hospital.State);
        Days(1);
        Assert.Equal("3", Play.hospital.State);
    }

    [Fact]
    public void TimeMachineGoesBackDays()
    {
        Days(3);
        DateTime day = Play.GameTime();
        // Five time-back charges are granted so the bar's time machine row shows as usable.
        for (int i = 0; i < 5; i++)
        {
            Achieves.AddTimeBackTimes();
        }
        Do("click btnBar");
        Assert.Contains("BarItem#3/Button/Text \"使用\"", Screen("BarPanel"));
        Do("click BarItem#3/Button");
        Assert.Contains("ChangeValuePanel/title \"时间机器\"", Screen());
        // Two Add1 clicks choose two days: the game date goes back by two, the charges drop to 0
        // and the home frame shows the new day of the month.
        Do("click ChangeValuePanel/Add1");
        Do("click ChangeValuePanel/Add1");
        Do("click ChangeValuePanel/OK");
        Assert.Equal(day.AddDays(-2), Play.GameTime());
        Assert.Equal(0, Achieves.GetTimeBackTimes());
        Assert.Contains("Day \"" + day.AddDays(-2).Day + "\"", Screen("HomeFrame"));
    }

    /// <summary>The time-back charges are kept in the settings file shared by all saves.</summary>
    [Fact]
    public void TimeBackChargesSurviveARestart()
    {
        // Using the time machine row leaves one charge; a newly built AchievesManage must read the
        // same count from the shared settings.
        Do("click btnBar");
        Do("click BarItem#3/Button");
        Assert.Equal(1, Achieves.GetTimeBackTimes());
        Assert.Equal(1, new AchievesManage().GetTimeBackTimes());
    }

    [Fact]
    public void HourglassSpeedIsKeptAfterReload()
    {
        // With SpeedTime at 5, bar row 5 sets Speed4 and makes a day shorter than the default
        // real_time; that shorter AdayTime must survive a save and continue.
        Play.setting.SpeedTime = 5;
        Do("click btnBar");
        Do("click BarItem#5/Button");
        Assert.Equal(1, Play.setting.Speed4);
        int day = GameCenter.Single.AdayTime;
        Assert.True(day < MyConvert.StringToInt(new XmlData("DefaultValue")["real_time"]["value"]));
        Play.SaveData();
        ContinueSavedGame();
        Assert.Equal(day, GameCenter.Single.AdayTime);
    }

    /// <summary>
    /// Closes pending hints, opens the company list and its second row's company, closes that
    /// screen's first-use hints, and returns the IndustryInfo subtree.
    /// </summary>
    static string OpenCompany()
    {
        CloseHints(holdClock: true);
        Do("click btnCompany");
        Do("click ComItem#2/Button");
        CloseHints(holdClock: true);
        return Screen("IndustryInfo");
    }

    /// <summary>Opens the cooperation on its day and accepts the offer on the company screen.</summary>
    static string AcceptOffer(Company com, out double before)
    {
        Unlock("2");
        // Plenty of company funds so the offer's price is always affordable.
        com.GetMoney(1e9);
        // The offer is read before the screen opens, so the caller can check it is the one
        // accepted.
        string offer = Play.coompManage.GetNowUnCoomperation(com.typeid);
        // Collected items give the charm an offer may need.
        Play.AddCollect("100", 100);
        OpenCompany();
        // Taken after the screen is open and just before the accept click, so the difference from
        // the later balance is the offer's price alone.
        before = com.GetAllMoney();
        Do("click Cooperation/CooperItem/Button");
        return offer;
    }

    [Fact]
    public void CooperationOfferAcceptedAndListed()
    {
        Company com = Play.myPLine.GetComById("1");
        Do("click btnCompany");
        Do("click ComItem#2/Button");
        // Before its opening day, the company screen shows when cooperation opens.
        Assert.Contains("\"商务合作(将于考拉70年", Screen("IndustryInfo"));
        Do("click Bottom/Back");
        string offer = AcceptOffer(com, out double money);
        XmlData config = new XmlData("Stocktech");
        Assert.Equal(new[] { offer }, Play.coompManage.GetAllCoomperation("1"));
        // The price paid is the config price scaled by rangeNum percent: a price of 5000 with
        // rangeNum 80 costs 5000 * 80 * 0.01 = 4000.
        Assert.Equal(money - MyConvert.StringToInt(config[offer]["price"]) * Play.coompManage.rangeNum * 0.01f, com.GetAllMoney(), 0);
        // The accepted deal's bonus is registered under its itemid and type with the config's
        // value.
        Assert.Equal(MyConvert.StringToInt(config[offer]["value"]), Play.coompManage.GetAddtion(config[offer]["itemid"], config[offer]["type"]));
        Do("click isCooperation");
        Assert.Contains("CooperItem/name \"" + config[offer]["name"] + "\"", Screen("IndustryInfo/CooperPanel"));
    }

    /// <summary>
    /// Passes single days until the feature unlocks, then checks it happened on the configured day,
    /// counting the start date as day 1: unlocking six days after the start gives 7. If it is
    /// already unlocked no day passes and the check must still hold.
    /// </summary>
    static void Unlock(string id)
    {
        int days = new XmlData("Unlock")[id]["days"].StringToInt();
        while (!Play.unLockManage.GetUnLockState(id))
        {
            Days(1);
        }
        Assert.Equal(days, (Play.GameTime() - Unit.StartTime).Days + 1);
    }

    [Fact]
    public void PendingOfferIsKeptOnLoad()
    {
        // The offer and price range rolled on the unlock day are saved; continuing must restore
        // both rather than roll new ones.
        Unlock("2");
        string offer = Play.coompManage.GetNowUnCoomperation("1");
        int range = Play.coompManage.rangeNum;
        Play.SaveData();
        ContinueSavedGame();
        Assert.Equal(offer, Play.coompManage.GetNowUnCoomperation("1"));
        Assert.Equal(range, Play.coompManage.rangeNum);
    }

    /// <summary>With both of the company's deals taken, a re-roll after loading says none are left.</summary>
    [Fact]
    public void RerollAfterLoadWithEveryDealTaken()
    {
        AcceptOffer(Play.myPLine.GetComById("1"), out _);
        // Two letters pay for re-rolls; the first re-roll yields a second deal that is accepted,
        // so both of the company's deals are then taken.
        Play.AddCollect("300", 2);
        Do("click Cooperation/title/btnRefesh");
        Do("click 确定");
        CloseHints(holdClock: true);
        Do("click Cooperation/CooperItem/Button");
        Assert.Equal(2, Play.coompManage.GetAllCoomperation("1").Count);
        Play.SaveData();
        ContinueSavedGame();
        // After continuing, the company screen is reopened before the re-roll, since loading
        // returns to the company list.
        OpenCompany();
        Do("click Cooperation/title/btnRefesh");
        Do("click 确定");
        Assert.Contains("暂无其它商务合作", Screen());
    }

    /// <summary>The re-roll in the accepted-deals popup shows its result and asks no second time.</summary>
    [Fact]
    public void RerollInDealsPopupUsesOneLetter()
    {
        AcceptOffer(Play.myPLine.GetComById("1"), out _);
        Do("click isCooperation");
        Play.AddCollect("300", 2);
        // The popup's re-roll asks once to spend one letter; after confirming, the prompt is gone,
        // success is shown and one of the two letters remains.
        Do("click CooperPanel/Button");
        Assert.Contains("将消耗一个邀请函", Screen());
        Do("click 确定");
        Assert.DoesNotContain("将消耗一个邀请函", Screen());
        Assert.Contains("刷新成功", Screen());
        Assert.Equal(1, Play.GetCollectNum("300"));
    }

    /// <summary>An achievement done this game is skipped; later ones are still tracked.</summary>
    [Fact]
    public void LaterAchievementStillTrackedAfterOneDoneThisGame()
    {
        // Achievement 2 is done this game and its hint closed before the money check is set up
        // again.
        Achieves.CompleteAchieve("2");
        CloseHints(holdClock: true);
        // After clearing JudgeGetMoney and calling setPlayInfo again, a gain of 200000 must still
        // complete achievement 3 for this game and show its hint.
        Play.JudgeGetMoney = null;
        Achieves.setPlayInfo(Play);
        Play.GetMoney(200000);
        Play.fixedMoney = 0;
        Assert.True(Achieves.AchieveData["3"].ThisGameISComplete);
        Assert.Contains("十万富翁", Screen());
    }

    [Fact]
    public void AchievementListShowsTheGameYear()
    {
        // One day in, the completion is dated game year 70, January 2: the start date plus one.
        Days(1);
        Achieves.CompleteAchieve("1");
        CloseHints(holdClock: true);
        Do("click btnAchieve");
        Assert.Contains("\"达成时间:考拉70年1月2日\"", Screen("AchievePanel"));
    }

    [Fact]
    public void FeatureUnlocksOnItsDay()
    {
        // Feature 2 is locked at the start and the start screen shows its opening time after a
        // double dash; Unlock then checks the configured day.
        Assert.False(Play.unLockManage.GetUnLockState("2", true));
        string open = Play.unLockManage.GetOpenPlayTime("2");
        Assert.Contains("--" + open, Screen());
        CloseHints(holdClock: true);
        Unlock("2");
    }

    [Fact]
    public void TransferIntoCompanyTakesTheFee()
    {
        Play.GetMoney(100000);
        Company com = Play.myPLine.GetComById("1");
        double personal = Play.flowMoney;
        double company = com.GetAllMoney();
        OpenCompany();
        // The transfer-in popup is opened directly on the company, then one frame lets it draw.
        ObjectManage.GM.GetObject<ChangeValuePanel>().ShowIntoMoney(com);
        Driver.Frame();
        Assert.Contains("ChangeValuePanel/title \"转入\"", Screen());
        // One Add1 makes 10000; the player pays all of it and the company gets it less intoFee
        // percent: with a fee of 5, 10000 * 95 / 100 = 9500.
        Do("click ChangeValuePanel/Add1");
        Do("click ChangeValuePanel/OK");
        float fee = com.intoFee;
        Assert.Equal(personal - 10000, Play.flowMoney);
        Assert.Equal(company + 10000 * (100 - fee) / 100.0, com.GetAllMoney(), 3);
    }

    [Fact]
    public void TransferOutOfCompanyTakesTheFeeAndNeedsTheFunds()
    {
        Company com = Play.myPLine.GetComById("1");
        // Sets company funds to exactly 20000 whatever they were before.
        com.GetMoney(20000 - com.GetAllMoney());
        double personal = Play.flowMoney;
        OpenCompany();
        ObjectManage.GM.GetObject<ChangeValuePanel>().ShowOutMoney(com);
        Driver.Frame();
        Assert.Contains("ChangeValuePanel/title \"转出\"", Screen());
        Do("click ChangeValuePanel/Add1");
        Do("click ChangeValuePanel/OK");
        Assert.Equal(10000, com.GetAllMoney(), 3);
        // Of the 20000, 10000 leaves the company and the player gets it less outFee percent: a fee
        // of 3 pays 9700.
        Assert.Equal(personal + 10000 * (100 - com.outFee) / 100.0, Play.flowMoney, 3);
        // The amount stops at the company's funds; funds spent while the popup is open refuse it.
        ObjectManage.GM.GetObject<ChangeValuePanel>().ShowOutMoney(com);
        Do("click ChangeValuePanel/Add10");
        Assert.Contains("ChangeValuePanel/Num \"1万\"", Screen());
        com.UseMoney(5000);
        Do("click ChangeValuePanel/OK");
        Assert.Contains("公司资金不足，无法转出", Screen());
        Assert.Equal(5000, com.GetAllMoney(), 3);
    }
}

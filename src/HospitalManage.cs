/*
 * Tracks a patient's health points, illness state, monthly medical bills and medical tech research
 * for one player, keeping the saved values in a HospitalData object. Accounts is the daily tick:
 * it runs RefreshState to move the state machine on by elapsed game days, drains health by
 * hosDown, adds the daily fee, issues the monthly bill on day 1 and collects it from day 5,
 * handles low or zero health, and finishes due research through RefreshTime and UpdataByID. Player
 * actions (UseMedcine, UseOpeation, UseLifeUp, AddUpdata) check preconditions and show a HintPanel
 * when refused. Init must load the config tables before anything reads them. Save writes the
 * research queue back into the data object.
 */
using System;
using UnityEngine;
using SaveDataPacket;
using UnityEngine.Events;
using MellaZo;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// Most properties below read and write straight through to data, so Save only has to copy the
/// research queue back.
/// </summary>
public class HospitalManage
{
    //医院数据
    private HospitalData data;
    //玩家对象
    private PlayerInfo play;
    //医院各个技能信息
    public Dictionary<string, HospitalSkill> skillItem;
    //各技能更新时间
    private Dictionary<string, UpdateSATDate> update;

    //医院各个技术配置信息
    public XmlData hosfeeConfig;
    public XmlData hoseventConfing;
    public XmlData hosStatusConfing;
    /// <summary>
    /// Rows are keyed by tech id; UpdataByID handles ids "101" to "104", and CaculMakeRatio reads
    /// every row's "medpct" and "price".
    /// </summary>
    public XmlData hosTechConfig;
    //药物制作概率
    public int makeMedratio;
    public int ratioValue;

    //使用药物抑制病情恶化时间
    public Action<int> JudgeMedTimes;
    //使用药物进行手术治疗时间
    public Action<int> JudgeOpTimes;
    //医院每日检查动作
    private int meddown;
    /// <summary>
    /// Loaded in Init from DefaultValue "hospital_hp"; it caps every heal except the revive inside
    /// Accounts.
    /// </summary>
    public int MaxHp { get; private set; }

    //医院状态
    public string State { get { return data.NowState; } set { data.NowState = value; } }
    //医疗扣工作积极性 默认为1
    public int hosDown { get { return data.Hosdown > 0 ? data.Hosdown : 1; } set { data.Hosdown = value; } }
    //手术增加生命值
    public int hosSurgery { get { return data.Hossurgery >= 0 ? data.Hossurgery : 0; } set { data.Hossurgery = value; } }

    public int hosHp { get { return data.HpValue; } set { data.HpValue = value; } }

    //药物抑制病因增加生命值
    public int hosMedcine { get { return data.HosMedcine; } set { data.HosMedcine = value; } }

    //医疗次数
    public int deTime { get { return data.Detime; } set { data.Detime = value; } }
    public int opTime { get { return data.Optime; } set { data.Optime = value; } }
    public int medTime { get { return data.Medtime; } set { data.Medtime = value; } }

    //医疗总费用
    public float totalDeMoney { get { return data.TotalDeMoney; } set { data.TotalDeMoney = value; } }
    public float totalMedMoney { get { return data.TotalMedMoney; } set { data.TotalMedMoney = value; } }
    public float totalOpMoney { get { return data.TotalOpMoney; } set { data.TotalOpMoney = value; } }

    //上月账单
    public float lastTotalMoney { get { return data.LastMoney; } set { data.LastMoney = value; } }
    //药物费用
    public float deMoney { get { return data.DeMoney; } set { data.DeMoney = value; } }
    //当前医疗总费用
    public float totalMoney { get { return totalDeMoney + totalMedMoney + totalOpMoney; } }
    //手术费用
    public float opMoney { get { return data.OpMoney; } set { data.OpMoney = value; } }
    //使用药物抑制病因费用
    public float medMoney { get { return data.MedMoney; } set { data.MedMoney = value; } }
    //本月是否结算
    public bool isPay { get { return data.IsPay; } set { data.IsPay = value; } }
    /// <summary>
    /// /迟钝的天数
    /// </summary>
    public int LateDay { get { return data.LateDays; } set { data.LateDays = value; } }
    /// <summary>
    /// New-game setup. Init has to run before InitSkill, because InitValue reads hosfeeConfig and
    /// InitSkill reads hosTechConfig. play is assigned first because InitState calls
    /// play.GameTime().
    /// </summary>
    public HospitalManage(PlayerInfo play)
    {
        data = new HospitalData();
        this.play = play;
        this.isPay = true;
        LateDay = 0;
        Init();
        data.IsOpSuccess = true;
        InitSkill();
    }
    /// <summary>
    /// Load path. Saved skills and queued research are indexed by Id, and a duplicate Id makes
    /// Dictionary.Add throw. A null data object falls back to new-game setup.
    /// </summary>
    public HospitalManage(HospitalData data, PlayerInfo play)
    {
        this.play = play;
        if (data != null)
        {
            this.skillItem = new Dictionary<string, HospitalSkill>();
            this.data = data;
            for (int i = 0; i < data.SkillItem.Count; i++)
            {
                this.skillItem.Add(data.SkillItem[i].Id, data.SkillItem[i]);
            }
            this.update = new Dictionary<string, UpdateSATDate>();
            for (int i = 0; i < data.Update.Count; i++)
            {
                this.update.Add(data.Update[i].Id, data.Update[i]);
            }
        }
        else
        {
            this.data = new HospitalData();
            Init();
            InitSkill();
        }
        // Runs on both branches. It is needed before CaculMakeRatio reads hosTechConfig, and
        // makeMedratio is not stored in data, so it is recomputed here.
        Init();
        CaculMakeRatio();
    }


    /// <summary>
    /// Loads the four hospital config tables and the default values. The constructors call this
    /// before any other member reads a config.
    /// </summary>
    public void Init()
    {
        this.hosTechConfig = new XmlData("Hostech");
        this.hosStatusConfing = new XmlData("Hosstatus");
        this.hosfeeConfig = new XmlData("Hosfee");
        this.hoseventConfing = new XmlData("Hosevent");
        XmlData defConfig = new XmlData("DefaultValue");
        MaxHp = MyConvert.StringToInt(defConfig["hospital_hp"]["value"]);
        meddown = MyConvert.StringToInt(defConfig["hospital_meddown"]["value"]);
        hospital_revive = MyConvert.StringToInt(defConfig["hospital_revive"]["value"]);

        ratioValue = MyConvert.StringToInt(hosTechConfig["104"]["value"]);

        hospital_mili = MyConvert.StringToInt(defConfig["hospital_meili"]["value"]);
    }

    //保存医院数据
    public HospitalData Save()
    {
        // Rebuilds the saved research list from the live dictionary, because entries are added and
        // removed there and not in data.
        data.Update.Clear();
        data.Update.Add(update.Values.ToList());
        return data;
    }

    //广告奖励生命值
    public void GetAdAwardHp()
    {
        // In state "1" the reward lengthens that state by one day through LateDay and gives no
        // health. Otherwise it heals 20, capped: 95 with MaxHp 100 becomes 100.
        if (State == "1")
        {
            LateDay += 1;
            return;
        }
        hosHp += 20;
        if (hosHp > MaxHp) hosHp = MaxHp;
    }

    //医院每日检查
    public void Accounts()
    {
        // State changes are applied first, so a state that ends today already counts for this
        // tick's drain.
        RefreshState();
        if (State != "1")
        {
            hosHp -= hosDown;
            if (hosHp < 0) hosHp = 0;
            // The daily fee only builds up while the last bill is paid.
            if (isPay)
            {
                totalDeMoney += deMoney;
                deTime++;
            }
        }
        // On day 1 the month's totals are added to lastTotalMoney, so an unpaid bill grows: 300
        // owed plus 200 new gives 500. The counters are then cleared.
        if (play.GameTime().Day == 1)
        {
            //在1号生成一张账单
            play.message.addMessage("本月账单已出，5号将会收取费用，请注意个人资金余额", MessageType.Hospital);
            lastTotalMoney += totalDeMoney + totalMedMoney + totalOpMoney;
            totalOpMoney = 0;
            opTime = 0;
            totalMedMoney = 0;
            medTime = 0;
            totalDeMoney = 0;
            deTime = 0;
        }
        if (totalMoney > 0)
        {
            //每期第一个时间段给予通知
            if (play.GameTime().Day == 4)
            {
                play.message.addMessage(play.message.GetMessageBuyID("24"), MessageType.Hospital, "24");
            }
        }
        if (lastTotalMoney > 0)
        {
            //期末还款
            if ((play.GameTime().Day >= 5))
            {
                if (play.UseMoney(lastTotalMoney))
                {
                    // Paying after a default halves hosDown, reversing the doubling below; integer
                    // division drops the remainder, so 7 becomes 3.
                    if (!isPay) hosDown /= 2;
                    isPay = true;
                    lastTotalMoney = 0;
                }
                else
                {
                    // The isPay guard means hosDown is doubled only once per unpaid bill, not once
                    // per day.
                    if (isPay)
                    {
                        isPay = false;
                        hosDown *= 2;
                    }
                }
                // Day 5 reports the result of the first attempt; later days only send the reminder
                // while money is still owed.
                if (play.GameTime().Day == 5)
                {
                    if (lastTotalMoney > 0) play.message.addMessage("上月医疗账单由于余额不足无法自动扣除，请及时准备资金", MessageType.Hospital);
                    else play.message.addMessage("上月医疗账单已自动扣除", MessageType.Hospital);
                }
                else if (lastTotalMoney > 0)
                {
                    play.message.addMessage(play.message.GetMessageBuyID("25"), MessageType.Hospital, "25");
                }
            }
        }
        // The warning covers health above 0 and up to 20% of MaxHp: with MaxHp 100 that is 1 to
        // 20.
        if (hosHp <= MaxHp * 0.2f && hosHp > 0)
        {
            //生命值过低 提示
            play.message.addMessage(play.message.GetMessageBuyID("10"), MessageType.Hospital, "10");
        }
        else if (hosHp <= 0)
        {
            //使用生命保险续命
            if (play.collect.getNum("200") > 0)
            {
                play.message.addMessage(play.message.GetMessageBuyID("11"), MessageType.Hospital, "11");
                play.collect.UseItem("200", 1);
                hosHp += hospital_revive;
            }
            else
            {
                GameCenter.Single.StopGame(false);
                //游戏失败
                play.message.addMessage("父亲因病去世", MessageType.Hospital, "7", () =>
                {
                    ShowIsRevive();
                });

            }
        }
        // Research completion is checked at the end of each daily tick.
        RefreshTime(play.GameTime());

    }

    //是否重新开始
    public void ShowIsRevive()
    {
        // Deletion errors are ignored so the game-over hint is still shown. The ".bank" file is
        // only deleted after the player confirms.
        try
        {
            RWLocalFile.DelectFile(GlobalData.SavePath() + "/SaveFile.sav");
        }
        catch (Exception)
        {

        }

        ObjectManage.GM.GetObject<HintPanel>().ShowHint("游戏结束", "很遗憾，父亲因病去世", new string[]{"确定"},
           new UnityEngine.Events.UnityAction[]{() =>
           {
                GameCenter.Single.newPaperPanel.ShowOver();
                try
                {
                    RWLocalFile.DelectFile(GlobalData.SavePath() + "/SaveFile.bank");
                }
                catch (Exception)
                {

                }
           }
           });

    }

    //获取健康上次修改的天数
    public int GetlastDay()
    {
        // Whole days since the last state change; TimeSpan.Days truncates partial days.
        return (play.GameTime() - data.StateTime.ToDateTime()).Days;
    }

    /// <summary>
    /// 使用生命药水
    /// </summary>
    public void UseLifeUp()
    {
        // Acts only below MaxHp, and heals only if UseItem reports that an item "200" was used;
        // the heal is capped at MaxHp.
        if (hosHp < MaxHp)
        {
            if (play.collect.UseItem("200", 1))
            {
                hosHp += hospital_revive;
                if (hosHp > MaxHp) hosHp = MaxHp;
            }
        }
        else
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "目标状态稳定，无需使用", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
        }

    }

    /// <summary>
    /// 使用药物
    /// </summary>
    public void UseMedcine()
    {

        // Checks run in order: state "3", unpaid bill, blocked states, then potency. Only the
        // first failing check shows a hint.
        if (data.NowState == "3")
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "当前状态正常，无需使用", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
            return;
        }
        if (!isPay)
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "请先结算上月账单\n（转入个人资金，等待每日结束时扣除）", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
            return;
        }
        // States "1", "2" and "7" are refused. Other states, including "4", "5" and "6", go on to
        // treatment.
        if (data.NowState == "1" || data.NowState == "2" || data.NowState == "7")
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "当前状态下无法进行药物治疗", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
            return;
        }
        if (hosMedcine <= 0)
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "药效不足无法抑制病情恶化，请尽快提升科技", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
            return;
        }
        // A 20% discount applies while GameCenter.Single.fuliDays is positive: medMoney 126 gives
        // 100.8, charged as 101.
        float ratio = 1;
        if (GameCenter.Single.fuliDays > 0)
        {
            ratio = 0.8f;

        }
        // The price is rounded up. The discount lowers this use only; medMoney keeps the full
        // price.
        float price = Mathf.Ceil(medMoney * ratio);
        // Nothing is paid now. The charge joins this month's total, which is billed on day 1 and
        // collected from day 5.
        totalMedMoney += price;
        medTime++;
        // In states "4" and "5" this lowers the raw stored hosDown by the event row's "downup" and
        // raises hosSurgery by its "surgeryup"; row "1" is used for "4" and row "2" for "5".
        // StartWorsenEvent applies those row values with the opposite sign.
        if (data.NowState == "4" || data.NowState == "5")
        {

            if (data.NowState == "4")
            {
                hosDown = data.Hosdown - MyConvert.StringToInt(hoseventConfing["1"]["downup"]);
                hosSurgery = data.Hossurgery + MyConvert.StringToInt(hoseventConfing["1"]["surgeryup"]);
            }
            if (data.NowState == "5")
            {
                hosDown = data.Hosdown - MyConvert.StringToInt(hoseventConfing["2"]["downup"]);
                hosSurgery = data.Hossurgery + MyConvert.StringToInt(hoseventConfing["2"]["surgeryup"]);
            }

        }


        ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "药物使用成功,抑制病情恶化", new string[] { "确定" }, new UnityAction[] { () =>
        {
            ObjectManage.GM.GetObject<HintPanel>().HideView();
        } });
        // Every accepted treatment, including from state "6", ends in state "3".
        State = "3";
        // TotalMedTime only counts while a listener is attached.
        if (JudgeMedTimes != null)
        {
            data.TotalMedTime++;
            JudgeMedTimes(data.TotalMedTime);
        }
        data.StateTime = play.GameTime().toSaveTime();
        GameCenter.Single.RefeshView();
    }

    /// <summary>
    /// 使用手术
    /// </summary>
    public void UseOpeation()
    {
        // Has no state "3" check, unlike UseMedcine; states "3" and "6" can start a surgery. The
        // discount here depends on fubaoDays.
        if (!isPay)
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "请先结算上月账单\n（转入个人资金，等待每日结束时扣除）", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
            return;
        }
        if (data.NowState == "1" || data.NowState == "2" || data.NowState == "7" || data.NowState == "4" || data.NowState == "5")
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "当前状态下无法进行手术治疗", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
            return;
        }
        float ratio = 1;
        if (GameCenter.Single.fubaoDays > 0)
        {
            ratio = 0.8f;

        }
        // As with medicine, the discount lowers this surgery only.
        float price = Mathf.Ceil(opMoney * ratio);

        totalOpMoney += price;
        opTime++;
        // State "2" lasts for hosStatus row "2"'s days. RefreshState then applies the surgery's
        // result, so no health is gained here.
        data.NowState = "2";

        if (JudgeOpTimes != null)
        {
            data.TotalOpTime++;
            JudgeOpTimes(data.TotalOpTime);
        }
        data.StateTime = play.GameTime().toSaveTime();
        GameCenter.Single.RefeshView();
    }


    //重新开始
    public void InitValue()
    {
        // Resets health, rates and bills to their defaults. hosfee rows "1", "2" and "3" price the
        // daily fee, surgery and medicine, so Init must have run first.
        XmlData defConfig = new XmlData("DefaultValue");
        hosDown = MyConvert.StringToInt(defConfig["hospital_down"]["value"]);
        hosSurgery = MyConvert.StringToInt(defConfig["hospital_surgery"]["value"]);
        hosHp = MyConvert.StringToInt(defConfig["hospital_hp"]["value"]);
        hosMedcine = MyConvert.StringToInt(defConfig["hospital_medcine"]["value"]);
        opMoney = MyConvert.StringToInt(hosfeeConfig["2"]["price"]);
        medMoney = MyConvert.StringToInt(hosfeeConfig["3"]["price"]);
        deMoney = MyConvert.StringToInt(hosfeeConfig["1"]["price"]);
        this.isPay = true;
        this.lastTotalMoney = 0;
        this.totalDeMoney = 0;
        this.totalMedMoney = 0;
        this.totalOpMoney = 0;
        this.deTime = 0;
        this.medTime = 0;
        this.opTime = 0;
    }

    //初始化病危状态
    public void InitState()
    {
        // State "1" begins now. RefreshState keeps it for hosStatus row "1"'s days plus LateDay.
        data.NowState = "1";
        data.StateTime = play.GameTime().toSaveTime();
    }

    //检查病危状态
    public void RefreshState()
    {
        // State "1" ends when days since StateTime reach the row value plus LateDay. With value 7
        // and LateDay 2 it ends on the 9th elapsed day, then arms a worsening timer from event row
        // "1".
        if (data.NowState == "1")
        {
            if ((play.GameTime() - data.StateTime.ToDateTime()).Days >= MyConvert.StringToInt(hosStatusConfing["1"]["value"]) + LateDay)
            {
                data.NowState = "3";
                InitWorsenEvent("1");
                data.StateTime = play.GameTime().toSaveTime();
                play.message.addMessage(play.message.GetMessageBuyID("23"), MessageType.Hospital, "23");
            }
        }
        else if (data.NowState == "2")
        {
            // A failed surgery sends a message and runs StartWorsenEvent(true), whose state "4" is
            // replaced by "5". A success with no surgery bonus goes to "6"; otherwise the bonus
            // heals, capped at MaxHp.
            if ((play.GameTime() - data.StateTime.ToDateTime()).Days >= MyConvert.StringToInt(hosStatusConfing["2"]["value"]))
            {
                data.NowState = "3";
                if (!data.IsOpSuccess)
                {
                    //手术失败
                    play.message.addMessage("手术失败,病情恶化", MessageType.Hospital, "8");
                    StartWorsenEvent(true);
                    data.NowState = "5";
                }
                else if (hosSurgery <= 0) data.NowState = "6";
                else
                {

                    hosHp += hosSurgery;
                    if (hosHp > MaxHp) hosHp = MaxHp;

                }
                // Cleared so the next surgery starts as a success unless the worsening timer marks
                // it failed.
                data.IsOpSuccess = true;
                data.StateTime = play.GameTime().toSaveTime();
            }
        }
        else if (data.NowState == "6")
        {
            // States "6" and "7" both return to "3" after hosStatus row "3"'s days.
            if ((play.GameTime() - data.StateTime.ToDateTime()).Days >= MyConvert.StringToInt(hosStatusConfing["3"]["value"]))
            {
                data.NowState = "3";
            }
        }
        else if (data.NowState == "7")
        {
            if ((play.GameTime() - data.StateTime.ToDateTime()).Days >= MyConvert.StringToInt(hosStatusConfing["3"]["value"]))
            {
                data.NowState = "3";
            }
        }


        // The worsening timer runs in every state except "1". If it expires during surgery, it
        // does not worsen at once: the surgery is marked failed and the timer is rearmed from
        // event row "2".
        if (State != "1")
        {
            if ((play.GameTime() - data.WorsenTime.ToDateTime()).Days >= data.WorsenDay)
            {
                if (data.NowState == "2")
                {
                    //手术失败
                    data.IsOpSuccess = false;
                    InitWorsenEvent("2");
                    return;
                }
                play.message.addMessage("父亲病情恶化", MessageType.Hospital, "8");
                StartWorsenEvent(false);

            }

        }
    }


    /// <summary>
    /// 开始随机事件 恶化病情
    /// </summary>
    public void StartWorsenEvent(bool isOp)
    {

        // Row "2" is used for a failed surgery and row "1" for an ordinary worsening.
        string id = isOp ? "2" : "1";
        // Each assignment writes data.Hosdown, so the second one builds on the first. Stored 2,
        // Worsendown 1 and downup 3 give 6 when the bill is paid, and 2+2+6=10 when it is unpaid.
        if (isPay)
        {
            hosDown = data.Hosdown + data.Worsendown;
            hosDown = data.Hosdown + MyConvert.StringToInt(hoseventConfing[id]["downup"]);
        }
        else
        {
            hosDown = data.Hosdown + data.Worsendown * 2;
            hosDown = data.Hosdown + MyConvert.StringToInt(hoseventConfing[id]["downup"]) * 2;
        }
        // Same chaining: the result is the stored value minus Worsensurgery minus the row's
        // "surgeryup".
        hosSurgery = data.Hossurgery - data.Worsensurgery;
        hosSurgery = data.Hossurgery - MyConvert.StringToInt(hoseventConfing[id]["surgeryup"]);
        hosMedcine -= data.Worsenmed;
        data.NowState = "4";
        // The Worsen values used above were rolled by the previous InitWorsenEvent; this call
        // rolls the next set and restarts the timer.
        InitWorsenEvent("1");

    }


    /// <summary>
    /// Each config field is an "a;b" pair giving the bounds for RandomTool.GetRandom. A field with
    /// no ';' makes the [1] index throw.
    /// </summary>
    public void InitWorsenEvent(string id)
    {
        data.WorsenTime = play.GameTime().toSaveTime();
        data.WorsenDay = RandomTool.GetRandom(MyConvert.StringToInt(hoseventConfing[id]["cd"].Split(';')[0]), MyConvert.StringToInt(hoseventConfing[id]["cd"].Split(';')[1]));
        data.Worsensurgery = RandomTool.GetRandom(MyConvert.StringToInt(hoseventConfing[id]["surgery"].Split(';')[0]), MyConvert.StringToInt(hoseventConfing[id]["surgery"].Split(';')[1]));
        data.Worsenmed = RandomTool.GetRandom(MyConvert.StringToInt(hoseventConfing[id]["medcine"].Split(';')[0]), MyConvert.StringToInt(hoseventConfing[id]["medcine"].Split(';')[1]));
        data.Worsendown = RandomTool.GetRandom(MyConvert.StringToInt(hoseventConfing[id]["down"].Split(';')[0]), MyConvert.StringToInt(hoseventConfing[id]["down"].Split(';')[1]));
    }

    //更新医疗技术
    private void UpdataByID(string id)
    {
        // Removed first; RefreshTime iterates a copied list, so this does not disturb its loop.
        update.Remove(id);
        HospitalSkill skill = skillItem[id];
        skill.Lv++;
        // Price grows by "grow" percent, rounded to the nearest hundred: Money 5000 with grow 20
        // gives 5000*20*0.0001=10, times 100, so 6000. For "104", CaculMakeRatio then overwrites
        // Money.
        skill.Money += Mathf.RoundToInt(MyConvert.StringToInt(hosTechConfig[id]["grow"]) * skill.Money * 0.01f * 0.01f) * 100;
        switch (id)
        {
            case "101"://降低病危速度
                // The same hundred-rounded growth applies to the fee that the tech makes cheaper
                // or stronger.
                hosDown = data.Hosdown - MyConvert.StringToInt(hosTechConfig[id]["value"]); deMoney += Mathf.RoundToInt(deMoney * MyConvert.StringToInt(hosfeeConfig["1"]["grow"]) * 0.01f * 0.01f) * 100; break;
            case "102"://提高手术效率
                hosSurgery = data.Hossurgery + MyConvert.StringToInt(hosTechConfig[id]["value"]); opMoney += Mathf.RoundToInt(opMoney * MyConvert.StringToInt(hosfeeConfig["2"]["grow"]) * 0.01f * 0.01f) * 100; break;
            case "103"://提高药效强度
                hosMedcine += MyConvert.StringToInt(hosTechConfig[id]["value"]);
                medMoney += Mathf.RoundToInt(medMoney * MyConvert.StringToInt(hosfeeConfig["3"]["grow"]) * 0.01f * 0.01f) * 100;
                break;
            case "104"://药物制作技术
                // On success one item "200" is added with message "12"; otherwise message "13" is
                // sent.
                if (RandomTool.GetRandom(makeMedratio * 100))
                {
                    play.message.addMessage(play.message.GetMessageBuyID("12"), MessageType.Hospital);
                    play.collect.AddItem("200", 1);
                }
                else
                    play.message.addMessage(play.message.GetMessageBuyID("13"), MessageType.Hospital);
                break;
        }
        CaculMakeRatio();
    }

    //获取医疗技术的更新数据
    public UpdateSATDate GetUpdateSATDate(string id)
    {
        // Returns null when the tech is not being researched.
        if (update.ContainsKey(id))
            return update[id];
        return null;
    }

    //获取医疗技术数据
    public HospitalSkill GetDataById(string id)
    {
        // An unknown id throws KeyNotFoundException.
        return skillItem[id];

    }

    /// <summary>
    /// Both are set in Init from DefaultValue: the health given by one item "200", and the charm
    /// needed per five tech levels.
    /// </summary>
    public int hospital_revive, hospital_mili;

    /// <summary>
    /// 添加医疗技术
    /// </summary>
    /// <param name="id">技术id</param>
    /// <param name="start">开始时间</param>
    /// <param name="time">等待时间</param>
    public bool AddUpdata(string id, DateTime start, int time)
    {
        if (!isPay)
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "请先结算上月账单\n（转入个人资金，等待每日结束时扣除）", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
            return false;
        }
        // Integer division: the next levels 1 to 4 need no charm, 5 to 9 need one hospital_mili,
        // and so on. At Lv 9, (9+1)/5=2, so two are needed.
        if ((skillItem[id].Lv + 1) / 5 * hospital_mili > play.GetCharm())
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "魅力值未达到要求\n(魅力值可以通过拍卖行和机器人大赛获得)", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
            return false;
        }
        if (skillItem[id].Money > play.GetAllUseMoney())
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "个人资金不足，可从公司资金中转出到个人资金", new string[] { "确定" }, new UnityAction[] { () =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            } });
            return false;
        }
        // A tech already in the queue is refused without a hint.
        if (update.ContainsKey(id))
            return false;
        if (play.UseMoney(skillItem[id].Money))
        {

            // Research time for "104" grows by makeMedratio days, while CaculMakeRatio raises its
            // price by the same ratio.
            if (id == "104")
            {
                time += makeMedratio;
                UnityEngine.Debug.Log(makeMedratio);
            }
            update.Add(id, new UpdateSATDate() { Id = id, StratTime = start.toSaveTime(), Time = time });
        }
        return true;
    }

    //刷新医疗技术研发列表
    public void RefreshTime(DateTime now)
    {
        List<UpdateSATDate> research = update.Values.ToList();
        for (int i = 0; i < research.Count; i++)
        {
            // Completes at the first tick strictly after start plus Time-1 days. A start of day 10
            // with Time 3 gives day 12 at the start's time of day.
            if (research[i].StratTime.ToDateTime().AddDays(research[i].Time-1) < now)   
                UpdataByID(research[i].Id);
        }
    }

    //初始化技术数据
    public void InitSkill()
    {
        // Resets state, values and the worsening timer, then creates one level-0 skill per tech
        // row at its config price. The research queue is emptied.
        InitState();
        InitValue();
        InitWorsenEvent("1");


        this.skillItem = new Dictionary<string, HospitalSkill>();
        this.update = new Dictionary<string, UpdateSATDate>();

        List<Dictionary<string, string>> rows = hosTechConfig.data.Values.ToList();
        for (int i = 0; i < rows.Count; i++)
        {
            skillItem.Add(rows[i]["id"], new HospitalSkill() { Id = rows[i]["id"], Lv = 0, Money = MyConvert.StringToInt(rows[i]["price"]) });
        }
        data.SkillItem.Add(skillItem.Values.ToList());
        CaculMakeRatio();
    }

    /// <summary>
    /// Adds Lv/(100+Lv)*medpct over all tech rows and floors the result. One tech at Lv 25 with
    /// medpct 50 gives 25/125*50=10, so "104" costs ten times its base price. A ratio of 0 or 1
    /// keeps the base price. A row without a matching skill makes GetDataById throw.
    /// </summary>
    public void CaculMakeRatio()
    {
        float value = 0;
        int makeMedPrice = 0;
        for (int i = 0; i < hosTechConfig.dataList.Count; i++)
        {
            int medpct = MyConvert.StringToInt(hosTechConfig.dataList[i]["medpct"]);
            HospitalSkill skill = GetDataById(hosTechConfig.dataList[i]["id"]);
            value += (float)skill.Lv / (100 + skill.Lv) * medpct;
            if (hosTechConfig.dataList[i]["id"] == "104")
                makeMedPrice = MyConvert.StringToInt(hosTechConfig.dataList[i]["price"]);
        }
        makeMedratio = Mathf.FloorToInt(value);
        skillItem["104"].Money = makeMedPrice * (makeMedratio > 1 ? makeMedratio : 1);
    }
}

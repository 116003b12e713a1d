using MellaZo;
using SaveDataPacket;
using System;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The player's game: personal money, the date, every manager of the session, the daily
/// settlement and the save. It registers itself in ObjectManage as soon as it is built.
/// </summary>
public class PlayerInfo : BaseInter
{
    public PlaySetting setting;

    public MessageManage message;

    /// <summary>
    /// Materials and products of the companies.
    /// </summary>
    public PlayerPacket packet;

    /// <summary>
    /// The storeroom: auction lots, invitations, licences.
    /// </summary>
    public PlayerPacket collect;

    public CompanyManage myPLine;

    public SATManage SatManage;

    public BulidManage buildManage;

    public ManagerManage managers;

    public HospitalManage hospital;

    public StockListClass stock;

    public Auction auction;

    public RobotManager robotManage;

    public CoomperatorManager coompManage;

    public AwardManage awradManage;

    public UnLockManage unLockManage;

    private ItmePriceManage itemPrice;

    private HorseRaceManage horseRace;

    /// <summary>
    /// The saved text of each day's start, oldest first; the last one is today's.
    /// </summary>
    private BankData bank;

    private DateTime nowTime;

    private double flow;

    private double allMoney;

    public Action<double> OnFlowChange;

    public Action<double> OnFixedChange;

    public Action<double> JudgeGetMoney;

    public Action<double> JudgeGameTimes;

    /// <summary>
    /// RobotManager invokes it without a null check, so it always holds at least this no-op.
    /// </summary>
    public Action<double> JudgeGamePass = delegate { };

    /// <summary>
    /// New game. Managers that read the others in their constructors come later: UnLockManage
    /// runs its first daily check at once.
    /// </summary>
    public PlayerInfo(DateTime start)
    {
        ObjectManage.GM.AddGameObject<PlayerInfo>(this);
        nowTime = start;
        setting = new PlaySetting();
        // Every pop-up is wanted until the player turns it off.
        setting.HouseAttention = true;
        setting.BuildAttention = true;
        setting.AuctionAttion = true;
        setting.CooperationAttention = true;
        setting.AwardAttention = true;
        setting.ManagerAttention = true;
        message = new MessageManage(this);
        packet = new PlayerPacket();
        collect = new PlayerPacket();
        itemPrice = new ItmePriceManage(this);
        stock = new StockListClass(this);
        myPLine = new CompanyManage(this);
        SatManage = new SATManage(this);
        buildManage = new BulidManage(this);
        managers = new ManagerManage(this);
        hospital = new HospitalManage(this);
        auction = new Auction(this);
        horseRace = new HorseRaceManage(this);
        robotManage = new RobotManager(this);
        coompManage = new CoomperatorManager(this);
        awradManage = new AwardManage(this);
        unLockManage = new UnLockManage(this);
        bank = new BankData();
        SaveBank();
    }

    /// <summary>
    /// Loads one line of saved text; bad text throws, which starts GameCenter's restore path.
    /// </summary>
    public PlayerInfo(string save)
    {
        PlayerData data = ProtobufSerializer.DeSerialize<PlayerData>(PlayerData.Parser, save);
        // BulidManage's load constructor fetches the player from ObjectManage.
        ObjectManage.GM.AddGameObject<PlayerInfo>(this);
        Load(data);
        try
        {
            bank = ProtobufSerializer.DeSerialize<BankData>(BankData.Parser, RWLocalFile.ReadFileToString(GlobalData.SavePath() + "/BankFile.sav"));
        }
        catch
        {
            bank = new BankData();
        }
    }

    /// <summary>
    /// Companies come last: building them asks for the price and bonus getters.
    /// </summary>
    private void Load(PlayerData data)
    {
        nowTime = data.NowTime.ToDateTime();
        flow = data.FlowMone;
        allMoney = data.FixedMoney;
        Unit.nowDifficulty = data.Nowdiff;
        GameCenter.Single.nowTick = data.NowTick;
        GameCenter.Single.frameTick = data.NowFarme;
        setting = data.Setting;
        message = new MessageManage(data.Message, this);
        packet = new PlayerPacket(data.Warehouses);
        collect = new PlayerPacket(data.CollectData);
        itemPrice = new ItmePriceManage(this, data.ItemPrice);
        stock = new StockListClass(this, data.Stock);
        SatManage = new SATManage(this, data.Satdata);
        buildManage = new BulidManage(data.BuildManage);
        managers = new ManagerManage(this, data.Managers);
        hospital = new HospitalManage(data.Hospital, this);
        auction = new Auction(this, data.AuctionData);
        horseRace = new HorseRaceManage(data.HorseRace, this);
        robotManage = new RobotManager(data.RobotRaceData, this);
        coompManage = new CoomperatorManager(data.CoomperatorData, this);
        awradManage = new AwardManage(this, data.AwardData);
        unLockManage = new UnLockManage(data.UnlockData, this);
        myPLine = new CompanyManage(this, data.Industry);
    }

    public void Init()
    {

    }

    public void OnAddGM()
    {

    }

    public GameObject GetGameObject()
    {
        return null;
    }

    public DateTime GameTime()
    {
        return nowTime;
    }

    #region 资金
    /// <summary>
    /// 个人资金
    /// </summary>
    public double flowMoney
    {
        get
        {
            return flow;
        }
    }

    /// <summary>
    /// Total assets: personal money, company funds and held stocks. A write of any value asks for
    /// a fresh total, which the header and the money achievements are told.
    /// </summary>
    public double fixedMoney
    {
        get
        {
            return allMoney;
        }
        set
        {
            allMoney = flow + myPLine.GetAllMinMoney() + stock.GetAllStockMoney();
            if (OnFixedChange != null)
            {
                OnFixedChange(allMoney);
            }
            if (JudgeGetMoney != null)
            {
                JudgeGetMoney(allMoney);
            }
        }
    }

    public void GetMoney(double money)
    {
        flow += money;
        if (OnFlowChange != null)
        {
            OnFlowChange(flow);
        }
        fixedMoney = 0.0;
    }

    /// <summary>
    /// Pays from personal money only; short funds change nothing and give false.
    /// </summary>
    public bool UseMoney(double money)
    {
        if (flow < money)
        {
            return false;
        }
        flow -= money;
        if (OnFlowChange != null)
        {
            OnFlowChange(flow);
        }
        fixedMoney = 0.0;
        return true;
    }

    public double GetAllUseMoney()
    {
        return flow;
    }
    #endregion

    #region 价格与加成
    // Bonus codes shared by Skill.type, Tech.effect and Stocktech.type: "1" raw material price,
    // "2" make speed, "3" sell speed, "5" make cost ("4" is Tech's product unlock). Tech values
    // are fractions per level; skill, deal and robot values are percents.

    public float GetItemBuyPrice(string id)
    {
        return itemPrice.GetItemBuyPrice(id);
    }

    /// <summary>
    /// A negative price (not for sale) stays negative.
    /// </summary>
    public float GetItemBuyPrice(string id, string comType)
    {
        float price = itemPrice.GetItemBuyPrice(id);
        if (price < 0)
        {
            return price;
        }
        return price * GetMakeByRawMoneyAddition(id, comType);
    }

    public float GetItemSellPrice(string id, string comType)
    {
        return itemPrice.GetItemSellPrice(id);
    }

    public float GetItemSpread(string id)
    {
        return itemPrice.GetItemSpread(id);
    }

    /// <summary>
    /// Raw material price factor; 0.9 means 10% cheaper.
    /// </summary>
    public float GetMakeByRawMoneyAddition(string itemId, string comType)
    {
        return 1f - managers.GetBuyRawMoneyAddition(comType) / 100f - SatManage.GetAdditionByType(itemId, "1", comType) - coompManage.GetAddtion(itemId, "1") / 100f;
    }

    /// <summary>
    /// Factor on the money and materials one unit costs to make.
    /// </summary>
    public float GetMakeCostAddition(string productId, string comType)
    {
        return 1f - SatManage.GetAdditionByType(productId, "5", comType) - coompManage.GetAddtion(productId, "5") / 100f;
    }

    public float GetMakeSpeedAddition(string productId, string comType)
    {
        return 1f + managers.GetMakeSpeedAddition(comType) / 100f + SatManage.GetAdditionByType(productId, "2", comType) + coompManage.GetAddtion(productId, "2") / 100f;
    }

    public float GetMarketSellSpeedAddition(string productId, string comType)
    {
        return 1f + managers.GetSellSpeedAddition(comType) / 100f + robotManage.GetAddition(comType) / 100f + SatManage.GetAdditionByType(productId, "3", comType) + coompManage.GetAddtion(productId, "3") / 100f;
    }
    #endregion

    #region 收藏品
    public void AddCollect(string id, int num)
    {
        collect.AddItem(id, num);
        GameCenter.Single.RefeshCharmShow();
    }

    public float GetCollectNum(string id)
    {
        return collect.getNum(id);
    }

    public int GetCharm()
    {
        return (int)collect.GetALLCharm();
    }

    /// <summary>
    /// The storeroom's "use". The life potion and the cap item are taken by what they open; a
    /// branch licence raises its company's branch limit.
    /// </summary>
    public void UseCollect(string id, int num)
    {
        switch (id)
        {
            case Unit.lifeUp:
                hospital.UseLifeUp();
                break;
            case "100":
                // Pick the company whose property cap rises; the popup takes the item. The popup sets
                // itself up only in its company-choice mode, so that mode opens first and is redrawn.
                BuildChangeSllot sllot = GameCenter.Single.investPanel.transform.Find("ChangeSllot").GetComponent<BuildChangeSllot>();
                sllot.ShowSelectComView();
                sllot.ShowPanelView();
                break;
            case Unit.foodBuildCard:
            case Unit.costumeBuilCard:
            case Unit.electricBuilCard:
            case Unit.carBuilCard:
                // 401-404 belong to company types 1-4.
                Company com = myPLine.GetComById(id.Substring(2));
                if (com == null)
                {
                    ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "尚未拥有该公司", new string[] { "确定" }, new UnityAction(() =>
                    {
                        ObjectManage.GM.GetObject<HintPanel>().HideView();
                    }));
                    return;
                }
                if (collect.UseItem(id, num))
                {
                    for (int i = 0; i < num; i++)
                    {
                        com.AddMaxBuildNum();
                    }
                }
                break;
        }
        GameCenter.Single.RefeshCharmShow();
    }
    #endregion

    /// <summary>
    /// Moves the date on and runs every manager's day; then saves, keeping the day in the bank.
    /// </summary>
    public void AccountOnDay()
    {
        nowTime = nowTime.AddDays(1);
        myPLine.AccountsAllIndustry();
        itemPrice.Account();
        stock.Account();
        SatManage.RefreshTime(GameTime());
        buildManage.Account(GameTime());
        managers.Accounts();
        hospital.Accounts();
        auction.Accounts();
        robotManage.Accounts();
        coompManage.Accounts();
        awradManage.Account();
        unLockManage.Account();
        if (JudgeGameTimes != null)
        {
            JudgeGameTimes((GameTime() - Unit.StartTime).TotalDays);
        }
        fixedMoney = 0.0;
        GameCenter.Single.RefeshCharmShow();
        string str = ProtobufSerializer.Serialize(GetSaveData());
        bank.Data.Add(str);
        if (bank.Data.Count > Unit.MaxBankDay + 1)
        {
            bank.Data.RemoveAt(0);
        }
        SaveBank();
        RWLocalFile.SaveString(str, GlobalData.SavePath(), "SaveFile");
    }

    #region 存档
    public void SaveData()
    {
        RWLocalFile.SaveString(ProtobufSerializer.Serialize(GetSaveData()), GlobalData.SavePath(), "SaveFile");
    }

    private PlayerData GetSaveData()
    {
        PlayerData data = new PlayerData();
        data.NowTick = GameCenter.Single.nowTick;
        data.NowFarme = GameCenter.Single.frameTick;
        data.Nowdiff = Unit.nowDifficulty;
        data.FlowMone = flow;
        data.FixedMoney = allMoney;
        data.NowTime = nowTime.toSaveTime();
        data.Setting = setting;
        data.Message.Add(message.message);
        data.Warehouses.Add(packet.SaveData());
        data.CollectData.Add(collect.SaveData());
        data.ItemPrice.Add(itemPrice.Save());
        data.Stock.Add(stock.StockSave());
        data.Industry.Add(myPLine.Save());
        data.Satdata = SatManage.Save();
        data.BuildManage = buildManage.Save();
        data.Managers = managers.Save();
        data.Hospital = hospital.Save();
        data.AuctionData = auction.save();
        data.HorseRace = horseRace.Save();
        data.RobotRaceData = robotManage.SaveData();
        data.CoomperatorData = coompManage.SaveData();
        data.AwardData = awradManage.Save();
        data.UnlockData = unLockManage.Save();
        return data;
    }

    private void SaveBank()
    {
        RWLocalFile.WriteFile(GlobalData.SavePath(), "BankFile.sav", ProtobufSerializer.Serialize(bank));
    }

    /// <summary>
    /// 时间机器可回溯的天数
    /// </summary>
    public int GetBankDays()
    {
        return bank.Data.Count > 0 ? bank.Data.Count - 1 : 0;
    }

    /// <summary>
    /// Brings back the start of the day so many days ago into this same player (GameCenter keeps
    /// it); later days are dropped and the time machine's energy is spent.
    /// </summary>
    public void GotoTenDayLast(int days)
    {
        if (days <= 0 || days > GetBankDays())
        {
            return;
        }
        int index = bank.Data.Count - 1 - days;
        Load(ProtobufSerializer.DeSerialize<PlayerData>(PlayerData.Parser, bank.Data[index]));
        while (bank.Data.Count > index + 1)
        {
            bank.Data.RemoveAt(bank.Data.Count - 1);
        }
        SaveBank();
        SaveData();
        // The achievement hooks sat on the replaced managers; they are set up again.
        JudgeGetMoney = null;
        JudgeGameTimes = null;
        JudgeGamePass = delegate { };
        AchievesManage achieves = ObjectManage.GM.GetObject<AchievesManage>();
        achieves.ResetTimeBackTimes();
        achieves.setPlayInfo(this);
        if (OnFlowChange != null)
        {
            OnFlowChange(flow);
        }
        fixedMoney = 0.0;
        GameCenter.Single.homeFrame.SetYearMonthDay(GameTime());
        GameCenter.Single.RefeshCharmShow();
    }
    #endregion
}

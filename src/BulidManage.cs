/*
 * Manages the property market: a batch of four houses offered for sale, the houses companies own,
 * and today's price percentage that both buying and selling scale by. Either constructor calls
 * LoadConfig first, because the address arrays, house table and price ranges it fills are needed
 * by every other method. Buying moves a house object from the offered batch (ShowID) into the
 * owned list (BuyID) and assigns it to a company. The owned list is the state that company counts,
 * room totals and sales all read. Account rerolls the batch once a week of game time has passed.
 */
using MellaZo;
using SaveDataPacket;
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;

public class BulidManage
{
    /// <summary>
    /// Save record holding the offered batch, owned houses, today's price percentage and the time
    /// of the last weekly reroll; Save and GetBuildData hand out this same object.
    /// </summary>
    BuildManageData buildData;
    public Action<int> OnJudgeBuildNum;
    public Action<int> OnJudgeBuildRoomNum;

    public string[] addressCity;
    public string[] addressRoad;
    public int addressMaxNum;

    public XmlData houseData;
    
    public int canBuyNum;
    int max_range;
    int min_range;
    public int houseFee;
    PlayerInfo play;
    public Dictionary<string,string>[] houseInfo;

    public BuildManageData GetBuildData()
    {
        return buildData;
    }
    /// <summary>
    /// New-game constructor: loads config, rolls the first offered batch, then sets today's price
    /// percentage to 100.
    /// </summary>
    public BulidManage(PlayerInfo play)
    {

        buildData = new BuildManageData();
        LoadConfig();
        InitShowBuild(play.GameTime());
        this.play = play;
        buildData.TodayFee = 100;
    }
    public BuildManageData Save()
    {
        return buildData;
    }
    /// <summary>
    /// Load constructor: keeps the saved batch and fee as they are and gets the player from the
    /// object registry instead of as a parameter.
    /// </summary>
    public BulidManage(BuildManageData data)
    {

        buildData = data;
        LoadConfig();
        play = ObjectManage.GM.GetObject<PlayerInfo>();
    }
    /// <summary>
    /// True when at least one owned house has a null or empty company id.
    /// </summary>
    public bool isHaveNoComBuild()
    {
        for (int i = 0; i < buildData.BuyID.Count; i++)
        {
            if(buildData.BuyID[i].Com==null||buildData.BuyID[i].Com=="")
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Adds house "1000" straight to the owned list for the given company, without it ever
    /// appearing in ShowID and without any payment.
    /// </summary>
    public void InitDefault(string com)
    {
        BuildData data = InitBuild("1000");
        data.Com = com;
        buildData.BuyID.Add(data);
    }
    /// <summary>
    /// Sums the "room" values of every owned house assigned to this company; with no houses the
    /// result is 0.
    /// </summary>
    public int GetCanStaff(string com)
    {
        int rooms = 0;
        for (int i = 0; i < buildData.BuyID.Count; i++)
        {
            if(buildData.BuyID[i].Com==com)
            {
                rooms += houseData[buildData.BuyID[i].Id]["room"].StringToInt();
            }
        }
        return rooms;
    }
    public void RefeshBuild(string com)
    {
        // The shown batch is rerolled, and the success hint shown, only when item 301 is consumed.
        if(play.collect.UseItem("301",1))
        {
            this.InitShowBuild(play.GameTime());
        }
        else
        {
            return;
        }
        ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "刷新成功", new string[] { "确定" }, new UnityEngine.Events.UnityAction(() =>
        {
            ObjectManage.GM.GetObject<HintPanel>().HideView();
        }
        ));

    }
    public void Account(System.DateTime time)
    {
        // A null Time counts as 7 days, so the first call always rerolls; after that it rerolls
        // when 7 or more whole days have passed since the stored time.
        if ((buildData.Time != null ? (play.GameTime() - buildData.Time.ToDateTime()).Days : 7) >= 7)
        {
            play.message.addMessage("新的楼盘开售了", MessageType.House,"3");
            buildData.Time = ObjectManage.GM.GetObject<PlayerInfo>().GameTime().toSaveTime();
            InitShowBuild(time);
        }
    }
    public void InitShowBuild(System.DateTime time)
    {
        // Each reroll shifts today's price percentage by a random step between the configured
        // house_range bounds.
        buildData.TodayFee += MellaZo.RandomTool.GetRandom(min_range, max_range);
        buildData.ShowID.Clear();
        for (int i = 0; i < 4; i++)
        {

            // Picks are independent, so the same house type can appear more than once in a batch.
            int index = MellaZo.RandomTool.GetRandom(0, houseInfo.Length);
            SaveDataPacket.BuildData build = InitBuild(houseInfo[index]["id"]);
            build.IsSell = false;
            buildData.ShowID.Add(build);
        }
    }
    /// <summary>
    /// Gives the house a random city and road, as indices into the address arrays, and a random
    /// house number starting at 1.
    /// </summary>
    public BuildData InitBuild(string id)
    {
        return new SaveDataPacket.BuildData() { Id = id, City = MellaZo.RandomTool.GetRandom(0, addressCity.Length), Road = MellaZo.RandomTool.GetRandom(0, addressRoad.Length), HouseNum = MellaZo.RandomTool.GetRandom(1, addressMaxNum) };
    }
    /// <summary>
    /// 买房子后放置在哪
    /// </summary>
    public void BuyBuildData(BuildData buid,string comid="")
    {
        // Checks run in this order: the company's house limit, whether the house is still offered,
        // then funds; nothing is charged or changed unless all three pass.
        if(GetComBuildNum(comid)>=play.myPLine.GetComById(comid).GetBuildMaxNum())
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "该公司分店已达上限，无法购买", new string[] { "确定" }, new UnityAction(() =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            }));
            return;
        }
        // Uses reference equality, so only an object from the current ShowID batch is accepted; a
        // batch reroll makes older references unbuyable, and one already bought stays sold.
        if(!buildData.ShowID.Contains(buid) || buid.IsSell)
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "该房已售出，不可购买", new string[] { "确定" }, new UnityAction(() =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            }));
            return;
        }
        int price = houseData[buid.Id]["price"].StringToInt();
        Company com = play.myPLine.GetComById(comid);
       
        // Cost is the configured price times today's percentage, e.g. price 5000 at TodayFee 120
        // gives 5000 × 0.01 × 120 = 6000.
        if (com.GetAllMoney() < price*0.01f* buildData.TodayFee)
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "公司资金不足无法购买", new string[] { "确定" }, new UnityAction(() =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            }));
            return;
        }
        com.UseMoney(price* 0.01f * buildData.TodayFee);
        // The same object stays in ShowID, now marked sold, so it cannot be bought a second time.
        buildData.BuyID.Add(buid);
         buid.Com = comid;
         buid.IsSell = true;
        if (OnJudgeBuildNum != null)
        {
            // This receives the total number of owned houses across all companies, not only this
            // company's count.
            OnJudgeBuildNum(buildData.BuyID.Count);
        }
        if(OnJudgeBuildRoomNum!=null)
        {
            OnJudgeBuildRoomNum(houseData[buid.Id]["room"].StringToInt());
        }
      
    }
    /// <summary>
    /// 卖房子
    /// </summary>
    public void SellBuildData(BuildData build)
    {
        int price = houseData[build.Id]["price"].StringToInt();
        if (buildData.BuyID.Contains(build))
        {
            string com = build.Com;
            buildData.BuyID.Remove(build);
            // The refund uses today's percentage minus the house_fee cut, e.g. price 5000,
            // TodayFee 120, houseFee 10 gives 6000 × 0.9 = 5400.
            play.myPLine.GetComById(com).GetMoney(price* 0.01f * buildData.TodayFee*0.01f*(100-houseFee));
        }
    }
    public void LoadConfig()
    {
        XmlData defultValue = new XmlData("DefaultValue");
        this.addressCity = defultValue["address_city"]["value"].Split(';');
        this.addressRoad = defultValue["address_road"]["value"].Split(';');
        XmlData comData = new XmlData("House");
        this.houseInfo = new Dictionary<string, string>[comData.data.Count];
        comData.data.Values.CopyTo(houseInfo,0);
        this.houseData = comData;
        this.addressMaxNum = defultValue["address_maxnum"]["value"].StringToInt();
        this.canBuyNum = defultValue["max_house"]["value"].StringToInt();
        // house_range holds two values separated by ';': the lower step bound comes first, then
        // the upper.
        string[] range = defultValue["house_range"]["value"].Split(';');
        min_range = range[0].StringToInt();
        max_range = range[1].StringToInt();
        houseFee = defultValue["house_fee"]["value"].StringToInt();
    }
    public string GetAddressString(BuildData build)
    {
        // City and Road are indices into the address arrays, so the address lists in the config
        // must keep the order the saved houses were created with.
        return addressCity[build.City] + addressRoad[build.Road] + build.HouseNum + "号";
    }
    /// <summary>
    /// 给房子指定公司
    /// </summary>
    public void SetBuildCom(BuildData build,string com)
    {
       // An empty id removes the house from its company with no check; any other id must still
       // have room under that company's house limit.
       if(com!="")
        {
            int max=play.myPLine.GetComById(com).GetBuildMaxNum();
            int has = GetComBuildNum(com);
            if(max>has)
            {
                build.Com = com;
            }
            else
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "该公司购房次数已经达上限", new string[] { "确定" }, new UnityEngine.Events.UnityAction(() =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                }
           ));
            }

        }
       else
        {
            build.Com = com;
        }
     
    }
    /// <summary>
    /// 公司拥有的房产数量
    /// </summary>
    public int GetComBuildNum(string com)
    {
        int count = 0;
        for (int i = 0; i < buildData.BuyID.Count; i++)
        {
            if(com==buildData.BuyID[i].Com)
            {
                count++;
            }
        }
        return count;
    }
    public List<BuildData>GetAllComBuild(string com)
    {
        List<BuildData> datas = new List<BuildData>();
        for (int i = 0; i < buildData.BuyID.Count; i++)
        {
            if (com == buildData.BuyID[i].Com)
            {
                datas.Add(buildData.BuyID[i]);
            }
        }
        return datas;
    }
}

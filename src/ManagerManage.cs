/*
 * Manages hired managers and a three-slot talent market, both stored in one
 * SaveDataPacket.ManagerManageData that Save returns unchanged. Init loads the Skill and Manager
 * configs. RandManager draws candidates and fills each one's company, type and wage fields from
 * those configs through SetManagerSkillInfo. Accounts refreshes the market once seven game days
 * have passed. OfficeManager moves a candidate from the market into the hired list after checks,
 * while QuitOffice and FireManager remove hired managers and detach them from their company.
 */
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using MellaZo;

public class ManagerManage
{
    private PlayerInfo play;

    private int manager_days;

    private SaveDataPacket.ManagerManageData data;

    public XmlData ManagerConfig;

    public XmlData SkillConfig;

    /// <summary>
    /// talent and talentMarket both return the same TalentMarket list.
    /// </summary>
    public RepeatedField<SaveDataPacket.ManagerData> talent { get { return data.TalentMarket; } }

    public RepeatedField<SaveDataPacket.ManagerData> managers { get { return data.Managers; } }

    private RepeatedField<SaveDataPacket.ManagerData> talentMarket { get { return data.TalentMarket; } }

    public ManagerManage(PlayerInfo play)
    {
        this.data = new SaveDataPacket.ManagerManageData();
        this.play = play;
        Init();
        InitTalentMarket();
    }

    public int GetBuyRawMoneyAddition(string com)
    {
        return GetAdditionByType("1", com);
    }

    public int GetMakeSpeedAddition(string com)
    {
        return GetAdditionByType("2", com);
    }

    public int GetSellSpeedAddition(string com)
    {
        return GetAdditionByType("3", com);
    }

    /// <summary>
    /// Returns the Value, truncated to int, of the first manager whose Com equals both com and its
    /// own Company and whose Type matches; returns 0 if there is none.
    /// </summary>
    public int GetAdditionByType(string type, string com)
    {
        for (int i = 0; i < managers.Count; i++)
        {
            if (managers[i].Com == com && managers[i].Com == managers[i].Company && managers[i].Type == type)
            {
                return (int)managers[i].Value;
            }
        }
        return 0;
    }


    public ManagerManage(PlayerInfo play, SaveDataPacket.ManagerManageData data)
    {
        // Init uses no data, so it can run before the save is attached.
        Init();
        if (data == null)
        {
            this.data = new SaveDataPacket.ManagerManageData();
        }
        else
        {
            this.data = data;
        }
        this.play = play;
        if (this.data.Managers != null)
        {
            for (int i = 0; i < this.data.Managers.Count; i++)
            {
                // Company, Type and Likeid are rebuilt from the current config for every loaded
                // manager.
                SetManagerSkillInfo(this.data.Managers[i]);
            }
        }
    }

    public SaveDataPacket.ManagerData GetManager(string id)
    {
        for (int i = 0; i < managers.Count; i++)
        {
            if (managers[i].Id == id)
            {
                return managers[i];
            }
        }
        return null;
    }

    public SaveDataPacket.ManagerManageData Save()
    {
        return this.data;
    }

    public void Init()
    {
        SkillConfig = new XmlData("Skill");
        ManagerConfig = new XmlData("Manager");
        manager_days = new XmlData("DefaultValue")["manager_days"]["value"].StringToInt();
    }

    public void InitTalentMarket()
    {
        data.TalentTime = ToolExent.toSaveTime(play.GameTime());
        // Old candidates are cleared first, so they may be drawn again; each new one is added
        // before the next draw, so the three differ.
        talentMarket.Clear();
        for (int i = 0; i < 3; i++)
        {
            talentMarket.Add(RandManager());
        }
    }

    public SaveDataPacket.ManagerData RandManager()
    {
        int index;
        bool same = false;
        // Draws until the id is neither hired nor in the market; the config must hold at least one
        // such id, or this never ends.
        do
        {
            index = RandomTool.GetRandom(0, ManagerConfig.data.Count);
            for (int j = 0; j < managers.Count; j++)
            {
                if (managers[j].Id.Equals(ManagerConfig.dataList[index]["id"]))
                {
                    same = true;
                    break;
                }
            }
            for (int j = 0; j < talent.Count; j++)
            {
                if (talent[j].Id.Equals(ManagerConfig.dataList[index]["id"]))
                {
                    same = true;
                    break;
                }
            }
            if (!same)
            {
                break;
            }
            else
            {
                same = false;
            }
        } while (true);
        Dictionary<string, string> config = ManagerConfig.dataList[index];
        SaveDataPacket.ManagerData manager = new SaveDataPacket.ManagerData();
        manager.Id = config["id"];
        SetManagerSkillInfo(manager);
        string[] range = config["value"].Split(';');
        // Value is drawn from the config's "min;max" value column, with the upper bound passed as
        // max + 1.
        manager.Value = RandomTool.GetRandom(range[0].StringToInt(), range[1].StringToInt() + 1);
        manager.LastTime = ToolExent.toSaveTime(play.GameTime());
        return manager;
    }

    public void SetManagerSkillInfo(SaveDataPacket.ManagerData manager)
    {
        // Company and Type come from the skill named in the manager's passive column, and Likeid
        // comes from its wages column.
        manager.Company = SkillConfig[ManagerConfig[manager.Id]["passive"]]["company"];
        manager.Type = SkillConfig[ManagerConfig[manager.Id]["passive"]]["type"];
        manager.Likeid = ManagerConfig[manager.Id]["wages"].StringToInt();
    }

    public void Accounts()
    {
        // A missing TalentTime counts as seven days, so the first call refreshes the market.
        if ((data.TalentTime == null ? 7 : ((play.GameTime() - ToolExent.ToDateTime(data.TalentTime)).Days)) >= 7)
        {
            InitTalentMarket();
            play.message.addMessage("人才市场更新简历", SaveDataPacket.MessageType.Manager, "21");
        }

    }

    //雇佣
    public bool OfficeManager(SaveDataPacket.ManagerData manager, Company com)
    {
        // A company counts as vacant when its manager Id is empty or null, which is what
        // QuitOffice leaves behind by assigning an empty ManagerData.
        if (com.manager.Id != "" && com.manager.Id != null)
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("", "该公司已有职业经理，不可再次雇佣", new string[] { "确定" }, new UnityEngine.Events.UnityAction[]
             {()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
             },
            });
            return false;
        }

        // The company must hold at least the wage stored in Likeid; each failed check shows a
        // one-button hint that hides itself, and the method returns false.
        if (com.GetAllMoney() < manager.Likeid)
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("", "公司资金不足以支付工资无法雇佣", new string[] { "确定" }, new UnityEngine.Events.UnityAction[]
             {()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
             },
            });
            return false;
        }

        // The player's charm must reach the manager's needcharm value.
        if (ManagerConfig[manager.Id]["needcharm"].StringToInt() > play.GetCharm())
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("", "魅力值未达到要求\n(可以通过拍卖行和机器人大赛获得)", new string[] { "确定" }, new UnityEngine.Events.UnityAction[]
           {
                    ()=>{
                            ObjectManage.GM.GetObject<HintPanel>().HideView();
                },
            });
            return false;
        }
        // On success the candidate leaves the market for the hired list, and both its LastTime and
        // WorkTime start at today.
        this.talent.Remove(manager);
        this.managers.Add(manager);
        com.SetManager(manager);
        manager.LastTime = ToolExent.toSaveTime(play.GameTime());
        manager.WorkTime = ToolExent.toSaveTime(play.GameTime());
        return true;
    }

    public void QuitOffice(SaveDataPacket.ManagerData manager)
    {
        for (int i = 0; i < managers.Count; i++)
        {
            if (managers[i].Id == manager.Id)
            {
                play.message.addMessage(this.ManagerConfig[manager.Id]["name"] + "因拖欠工资而离开公司", SaveDataPacket.MessageType.Manager);
                //删除他
                if (manager.Com != "" && manager.Com != null)
                {
                    // The company's manager is replaced with an empty record rather than null,
                    // which marks the company vacant for OfficeManager.
                    play.myPLine.GetComById(manager.Com).manager = new SaveDataPacket.ManagerData();
                }
                this.managers.RemoveAt(i);
            }
        }
    }

    public void FireManager(SaveDataPacket.ManagerData manager)
    {
        for (int i = 0; i < managers.Count; i++)
        {
            if (managers[i].Id == manager.Id)
            {
                play.message.addMessage("职业经理 " + this.ManagerConfig[manager.Id]["name"] + " 被解雇", SaveDataPacket.MessageType.Commpany);
                //删除他
                if (manager.Com != "" && manager.Com != null)
                {
                    // Firing charges the company one wage (Likeid) before the manager is detached.
                    play.myPLine.GetComById(manager.Com).UseMoney(manager.Likeid);
                    play.myPLine.GetComById(manager.Com).SetManager(null);
                }
                this.managers.RemoveAt(i);
            }
        }
    }
}

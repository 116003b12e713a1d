/*
 * Tracks research: a level for every tech id, timed upgrades in progress, and which products each
 * company type can make. Products start from the "Company" config and grow when a tech that
 * unlocks a product reaches level 1 or more. AddUpdata pays for and starts an upgrade, RefreshTime
 * finishes the ones that are due, and UpdataByID raises the level and rechecks product unlocks.
 * GetAdditionByType sums the bonuses that the current levels give.
 */
using SaveDataPacket;
using System;
using System.Collections.Generic;
using System.Linq;
using MellaZo;
using UnityEngine.Events;

public class SATManage
{
    /// <summary>
    /// Level record for each tech id; after construction it holds an entry for every id in the Tech
    /// config.
    /// </summary>
    Dictionary<string,ScienceATechnoloyData> SATDByID;
    /// <summary>
    /// Upgrades in progress, keyed by tech id, so each tech has at most one running upgrade.
    /// </summary>
    Dictionary<string, UpdateSATDate> update;
    PlayerInfo play;
    /// <summary>
    /// Tech config used by GetAdditionByType; it is set only at the end of each constructor.
    /// </summary>
    XmlData data;
    public Dictionary<string,List<string>> products;
    public Action JudgeIsCompleteSat;
    public SATData Save()
    {

        SaveDataPacket.SATData data = new SaveDataPacket.SATData();
        data.Data.AddRange(SATDByID.Values.ToList());
        data.Update.AddRange(update.Values.ToList());
        return data;
    }
    

    public SATManage(PlayerInfo player,SaveDataPacket.SATData data)
    {
        this.SATDByID = new Dictionary<string, ScienceATechnoloyData>();
        this.update = new Dictionary<string, UpdateSATDate>();
        play = player;
        XmlData comData = new XmlData("Company");
        products = new Dictionary<string, List<string>>();
        
        foreach (var item in comData.data)
        {
            products.Add(item.Key, new List<string>());
            // A company's product field lists ids separated by ';'.
            string[] pros = item.Value["product"].Split(';');
            for (int i = 0; i < pros.Length; i++)
            {
                products[item.Key].Add(pros[i]);
            }

        }

        for (int i = 0; i < data.Data.Count; i++)
        {
            // Throws on duplicate ids in the save.
            SATDByID.Add(data.Data[i].Id, data.Data[i]);
        }
        // Tech entries added to config after the save start at level 0.
        InitByConfig();
        // Each running upgrade is restored before JudgeOpen rebuilds the products unlocked by the
        // saved levels.
        if(data.Update!=null)
        {
            for (int i = 0; i < data.Update.Count; i++)
            {
                update.Add(data.Update[i].Id, data.Update[i]);
            }
        }
        JudgeOpen();
        this.data = new XmlData("Tech");
    }
    public SATManage(PlayerInfo player)
    {
        this.SATDByID = new Dictionary<string, ScienceATechnoloyData>();
        this.update = new Dictionary<string, UpdateSATDate>();
        play = player;
        XmlData comData = new XmlData("Company");
        products = new Dictionary<string, List<string>>();
        foreach (var item in comData.data)
        {
            products.Add(item.Key, new List<string>());
            string[] pros = item.Value["product"].Split(';');
            for (int i = 0; i < pros.Length; i++)
            {
                products[item.Key].Add(pros[i]);
            }

        }
        InitByConfig();
        data = new XmlData("Tech");
    }


    /// <summary>
    /// Adds a level-0 record for each configured tech that has no record yet; existing levels are
    /// left unchanged.
    /// </summary>
    public void InitByConfig()
    {
        Dictionary<string, Dictionary<string, string>> datas = new XmlData("Tech").data;
        foreach (var item in datas)
        {
            if (!SATDByID.ContainsKey(item.Key))
            {
                ScienceATechnoloyData sad = new ScienceATechnoloyData();
                sad.Lv = 0;
                sad.Id = item.Key;
                this.SATDByID.Add(sad.Id, sad);
            }
        }
    }
    public ScienceATechnoloyData[] GetAllSATData()
    {
        ScienceATechnoloyData[] data = new ScienceATechnoloyData[SATDByID.Count];
        this.SATDByID.Values.CopyTo(data, 0);
        return data;
    }
    public bool AddUpdata(string id, DateTime start,int time)
    {
        XmlData config = new XmlData("Tech");
        int cost=config[id]["cost"].StringToInt();
        string company = config[id]["company"];
        Company com = play.myPLine.GetComById(company);

        // Funds are checked before the duplicate check, but money is spent only after both pass;
        // either failure returns false.
        if (cost > com.GetAllMoney())
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "公司资金不足，无法升级或开启", new string[] { "确定" }, new UnityEngine.Events.UnityAction(() =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            }
           ));
            return false;
        }
        if(update.ContainsKey(id))
        {
            return false;
        }
        com.UseMoney(cost);
        // time is the upgrade length in days, counted from start.
        this.update.Add(id,new UpdateSATDate() { Id=id,StratTime=ToolExent.SaveTimeParse(start),Time=time});
        return true;
    }
   
    public void RefreshTime(DateTime now)
    {
        // Copied to an array first because UpdataByID removes entries from the dictionary while
        // this loop runs.
        UpdateSATDate[] running = new UpdateSATDate[update.Count];
       update.Values.CopyTo(running, 0);
        for (int i = 0; i < running.Length; i++)
        {
            // An upgrade is due on its last day, not the day after, e.g. started on day 1 with
            // Time 3 it completes once now reaches day 3.
            if(running[i].StratTime.ToDateTime().AddDays(running[i].Time-1)<=now)
            {
                UpdataByID(running[i].Id);
            }
        }
    }
    public void UpdataByID(string id)
    {
        update.Remove(id);
        // The dictionary indexer throws if the id has no level record.
        SATDByID[id].Lv++;
        if (JudgeIsCompleteSat != null)
        {
            JudgeIsCompleteSat();
        }
        JudgeOpen();
    }
    public UpdateSATDate GetUpdateSATDate(string id)
    {
        if (update.ContainsKey(id))
        {
            return update[id];
        }
        return null;
    }
    public ScienceATechnoloyData GetDataById(string id)
    {
        return SATDByID[id];
    }
    /// <summary>
    /// 获得相应类型加成
    /// </summary>
    public float GetAdditionByType(string id,string type,string comtype=null)
    {
        Dictionary<string, ScienceATechnoloyData>.ValueCollection.Enumerator iter = SATDByID.Values.GetEnumerator();
        float addition = 0f;
        for (int i = 0; i < SATDByID.Count; i++)
        {
            iter.MoveNext();
            ScienceATechnoloyData s = iter.Current;
            if(s.Lv>0)
            {
                if(comtype!=null)
                {
                    if(data[s.Id]["company"]!=comtype)
                    {
                        continue;
                    }
                }
                if(data[s.Id]["effect"]==type)
                {
                    if(data[s.Id]["value"]=="-1")
                    {
                        continue;
                    }
                    if(StringContainsString(data[s.Id]["product"],id))
                    {
                        addition += data[s.Id]["value"].StringToFloat() * s.Lv;
                    }
                }
            }
           
        }
        iter.Dispose();
        return addition;
    }
    /// <summary>
    /// Techs with effect "4" at level 1 or more add their product to their company's list, once
    /// only; the company must exist in the Company config or the lookup throws.
    /// </summary>
    public void JudgeOpen()
    {
        Dictionary<string, ScienceATechnoloyData>.ValueCollection.Enumerator iter = SATDByID.Values.GetEnumerator();
        XmlData data = new XmlData("Tech");
        for (int i = 0; i < SATDByID.Count; i++)
        {
            iter.MoveNext();
            ScienceATechnoloyData s = iter.Current;
            if (data[s.Id]["effect"] == "4"&&s.Lv>0)
            {
                string comtype= data[s.Id]["company"];
                string proType= data[s.Id]["product"];
                if(!ListIsHave(products[comtype],proType))
                {
                    products[comtype].Add(proType);
                }
            }
        }
        iter.Dispose();
    }
    public bool ListIsHave(List<string>list,string str)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if(list[i].Equals(str))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Exact match against ';'-separated entries, so "1" does not match inside "10".
    /// </summary>
    public bool StringContainsString(string content,string target)
    {
        string[] strs = content.Split(';');
        for (int i = 0; i < strs.Length; i++)
        {
            if(strs[i]==target)
            {
                return true;
            }
        }
        return false;
    }

}

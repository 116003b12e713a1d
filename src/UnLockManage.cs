/*
 * Wraps the save record for feature unlocks, the tutorial step, VIP days, purchase flags and tips
 * already shown. Account unlocks each configured feature once enough in-game days have passed
 * since the game start, posts its message and starts features that need setting up. The hint text
 * and date helpers use the same day arithmetic as Account, so the date shown matches the day the
 * feature unlocks. First-time tips pause the game until the player confirms them.
 */
using DG.Tweening;
using MellaZo;
using SaveDataPacket;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UnLockManage
{
    SaveDataPacket.UnLockData data;
    PlayerInfo play;
    XmlData unlockConfig;
    XmlData firstConfig;
    public void StepGuide()
    {
        data.GuideStep+=1;     
    }
    public int VipDay
    {
        get{
            return data.Vip;
        }
        set{
            data.Vip=value;
        }
    }
    public int SupVipDay
    {
        get
        {
            return data.SuperVip;
        }
        set
        {
            data.SuperVip = value;
        }
    }
    public bool Charge1
    {
        get
        {
            return data.Chrage1;
        }
        set
        {
            data.Chrage1 = value;
        }
    }
    public bool Charge2
    {
        get
        {
            return data.Chrage2;
        }
        set
        {
            data.Chrage2 = value;
        }
    }
    public bool Charge3
    {
        get
        {
            return data.Chrage3;
        }
        set
        {
            data.Chrage3 = value;
        }
    }
    public bool Isfrist
    {
        get
        {
            return data.IsFirst;
        }
        set
        {
            data.IsFirst = value;
        }
    }
    public bool fund2
    {
        get
        {
            return data.Fund2;
        }
        set
        {
            data.Fund2 = value;
        }
    }
    public bool fund4
    {
        get
        {
            return data.Fund4;
        }
        set
        {
            data.Fund4 = value;
        }
    }
    public int GetGuideStep()
    {
        return data.GuideStep;
    }
    public UnLockManage(UnLockData data,PlayerInfo play)
    {
        Init();
        this.play = play;
        this.data = data;
    }
    void Init()
    {
        unlockConfig = new XmlData("Unlock");
        firstConfig = new XmlData("FirstUse");
    }
    public void ShowHintPanel(string id)
    {
        string name = "";
        // A feature with days N opens on start date + N − 1, the same day Account first unlocks
        // it.
        System.DateTime time = Unit.StartTime.AddDays(play.unLockManage.GetUnLockDay(id, out name) - 1);
        ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", name+"--将于" + time.ToCnString() + "开放", new string[]{ "确定" },
            new UnityAction(() =>
            {
                ObjectManage.GM.GetObject<HintPanel>().HideView();
            }));
    }
    public string GetOpenPlayTime(string id)
    {
        string name = "";
        System.DateTime time = Unit.StartTime.AddDays(play.unLockManage.GetUnLockDay(id, out name) - 1);
        return "将于" + time.ToCnString() + "开放";
    }
    /// <summary>
    /// Each tip id is shown once; the id is recorded as soon as the panel opens, so closing the
    /// game before confirming still counts it as shown.
    /// </summary>
    public void SetShowFirstTips(string id,UnityAction OnConfirm=null)
    { 
        if(data.FirstData.Contains(id))
        {            
            return;
        }
        // The game stays paused until the confirm button resumes it, before OnConfirm runs.
        GameCenter.Single.StopGame(true);
        string content = firstConfig[id]["content"];
        string title = "帮助";
        if(id=="1")
        {
            title = "目标";
        }
        ObjectManage.GM.GetObject<HintPanel>().ShowHint(title, content, new string[] { "确定" }, new UnityAction(() =>
        {
            ObjectManage.GM.GetObject<HintPanel>().HideView();
            GameCenter.Single.PlayGame(true);
            if (OnConfirm != null)
            {
                OnConfirm();
            }
        }));
        data.FirstData.Add(id);      
    }

    /// <summary>
    /// Account runs at the end of construction, so if any unlock fires then, the player's message
    /// log and the managers it calls must already exist.
    /// </summary>
    public UnLockManage(PlayerInfo play)
    {
        Init();
        this.play = play;
        data = new SaveDataPacket.UnLockData();
        data.Chrage1 = false;
        data.Chrage2 = false;
        data.Chrage3 = false;
        fund4 = false;
        fund2 = false;
        data.Vip = 0;
        data.SuperVip = 0;
        Account();

    }
    public void UnLockAll()
    {
        for (int i = 0; i < unlockConfig.dataList.Count; i++)
        {
            string id = unlockConfig.dataList[i]["id"];
            data.Data.Add(id);
        }
    }
    public UnLockData Save() {
        return data;
    }
    public void Account() {
        // Returns early once the number of unlocked ids equals the number of config entries.
        if (data.Data.Count == unlockConfig.Count)
        {
            return;
        }       
        for (int i = 0; i < unlockConfig.dataList.Count; i++)
        {
            Dictionary<string,string> info = unlockConfig.dataList[i];
            string id = info["id"];
            if (GetUnLockState(id))
            {
                continue;
            }
            // Day count is 1-based, e.g. on the start day itself (0 elapsed days) features with
            // days "1" unlock.
            if ((play.GameTime() - Unit.StartTime).Days+1 >= info["days"].StringToInt())
            {
                data.Data.Add(id);
                // A msg of "0" means the unlock posts no message; otherwise the message text and
                // popup come from the Msg config under that id.
                if (info["msg"]!="0")
                {
                    play.message.addMessage(play.message.GetMessageBuyID(info["msg"]), MessageType.System, info["msg"]);
                }
                //解锁了对应的要做的事情
                if(id=="1")
                {
                    play.robotManage.InitNPCRobot();
                }
                else if(id=="2")
                {
                    play.coompManage.RandomUnCoomperation();
                }
                else if (id == "3")
                {
                    play.buildManage.InitShowBuild(play.GameTime());
                }
                else if(id == "5")
                {
                    play.managers.InitTalentMarket();
                }
            }
        }

    }
    /// <summary>
    /// 获取解锁相关信息返回天数
    /// </summary>
    public int GetUnLockDay(string id, out string name)
    {
        name = unlockConfig[id]["name"];
        return unlockConfig[id]["days"].StringToInt();
    }
    /// <summary>
    /// With isShow set, a locked feature also opens the panel showing its opening date.
    /// </summary>
    public bool GetUnLockState(string id, bool isShow = false)
    {
        if (data.Data.Contains(id))
        {
            return true;
        }
        else
        {
            if (isShow)
            {
                ShowHintPanel(id);

            }
            return false;
        }
    }
}

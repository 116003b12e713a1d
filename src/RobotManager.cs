/*
 * Runs a weekly robot race against NPC robots, plus the player's robot research. Accounts is the
 * daily entry point. It finishes any due research; when the race is unlocked, it also levels NPC
 * robots and advances a cycle keyed on whole days since data.LastTime, ranking on day 2 and
 * restarting on day 7. The player's robot is the data.NpcRobot entry with Id myId. Research raises
 * its attributes, and grades built from attributes decide ranks, gifts and the GetAddition bonus.
 * All saved state lives in RobotRaceData.
 */
using MellaZo;
using SaveDataPacket;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RobotManager
{
    public const string myId = "9";

    /// <summary>
    /// Saved state; both constructors set it, but only the new-game constructor builds NPC robots
    /// and skills.
    /// </summary>
    RobotRaceData data;

    PlayerInfo play;

    XmlData RobotTech;

    /// <summary>
    /// Gift rows by id, each mapped to its semicolon-split auclist item ids; GetRandomGift looks a
    /// row up by rank plus one.
    /// </summary>
    Dictionary<int, string[]> gifts;

    /// <summary>
    /// Raised after each finished research with the sum of all skill levels.
    /// </summary>
    public Action<int> OnJudgeRobotSAT;

    public RobotRaceData RaceData() {
        return data;
    }

    public int nowSkip {
        get { return data.NowSkip; }
    }

    /// <summary>
    /// Multiplier in the grade formula, read from the DefaultValue upgrade_score row.
    /// </summary>
    int Upgrade_score;

    public int applyMoney;

    /// <summary>
    /// Bonus for finishing ranks 0 to 2, parsed from horse_win; fewer than three entries there
    /// makes Init throw IndexOutOfRangeException.
    /// </summary>
    public int[] addtionValue;

    /// <summary>
    /// New game: fresh data and a race cycle at phase 1 with no registration, then NPC robots and
    /// skill entries built from config.
    /// </summary>
    public RobotManager(PlayerInfo play)
    {
        this.play = play;
        data = new RobotRaceData();
        Init();
        data.Comid = "";
        data.IsJoin = false;
        data.PhaseNum = 1;
        InitNPCRobot();
        InitRobotSkill();
    }

    public RobotManager(RobotRaceData data, PlayerInfo play)
    {
        this.data = data;
        this.play = play;
        Init();

    }

    /// <summary>
    /// Reloads the config-derived values for both constructors; none of them are saved.
    /// </summary>
    void Init() {
        XmlData defConfig = new XmlData("DefaultValue");
        XmlData gift = new XmlData("Gift");
        Upgrade_score = MyConvert.StringToInt(defConfig["upgrade_score"]["value"]);
        RobotTech = new XmlData("RobotTech");
        applyMoney = MyConvert.StringToInt(defConfig["horse_bet"]["value"]);

        gifts = new Dictionary<int, string[]>();

        addtionValue = new int[3];
        string[] bonuses = defConfig["horse_win"]["value"].Split(';');
        for (int i = 0; i < addtionValue.Length; i++)
        {
            addtionValue[i] = MyConvert.StringToInt(bonuses[i]);
        }
        foreach (var item in gift.data)
        {
            gifts.Add(MyConvert.StringToInt(item.Value["id"]), item.Value["auclist"].Split(';'));
        }
    }

    public RobotRaceData SaveData() {
        return data;
    }

    #region 机器人大赛

    /// <summary>
    /// 初始化NPC机器人信息
    /// </summary>
    public void InitNPCRobot()
    {

        // Resets the cycle to stage 0 from now and rebuilds the list from Competition, then
        // appends the player's robot last.
        data.NowSkip = 0;
        data.Comid = "";
        data.LastTime = play.GameTime().toSaveTime();
        Dictionary<string, Dictionary<string, string>>.Enumerator ite =
            new XmlData("Competition").data.GetEnumerator();
        data.NpcRobot.Clear();
        while (ite.MoveNext())
        {
            Dictionary<string, string> temp = ite.Current.Value;
            RobotoData robo = new RobotoData();
            int value = MyConvert.StringToInt(temp["level"]);
            // Each NPC starts with five attributes equal to its level, and Grade starts at Score
            // until the first ranking recomputes it.
            for (int i = 0; i < 5; i++)
            {
                robo.Attribute.Add(value);
            }
            robo.LastTime = play.GameTime().toSaveTime();
            robo.Name = temp["name"];
            robo.Id = temp["id"];
            robo.Score = MyConvert.StringToInt(temp["score"]);
            robo.Upgrade = MyConvert.StringToInt(temp["upgrade"]);
            robo.Grade = robo.Score;
            data.NpcRobot.Add(robo);
        }

        RobotoData me = new RobotoData();
        for (int i = 0; i < 5; i++)
        {
            me.Attribute.Add(1);
        }
        // Rank -1 marks no placing; Upgrade -1 makes JudgeNpcUpdata skip this robot, so its
        // attributes rise only through research.
        me.Rank = -1;
        me.LastTime = play.GameTime().toSaveTime();
        me.Name = "玩家";
        me.Id = RobotManager.myId;
        me.Score = MyConvert.StringToInt(new XmlData("DefaultValue")["robot_score"]["value"]);
        me.Upgrade = -1;
        me.Grade = me.Score;
        data.NpcRobot.Add(me);
    }

    /// <summary>
    /// 初始化机器人技能信息
    /// </summary>
    public void InitRobotSkill() {
        Dictionary<string, Dictionary<string, string>>.Enumerator ite =
            RobotTech.data.GetEnumerator();
        while (ite.MoveNext())
        {
            Dictionary<string, string> temp = ite.Current.Value;
            HospitalSkill skill = new HospitalSkill();
            skill.Id = temp["id"];
            skill.Lv = 0;
            skill.Money = MyConvert.StringToInt(temp["price"]);
            data.Skill.Add(skill);
        }
    }

    /// <summary>
    /// 单个NPC机器人的升级问题
    /// </summary>
    /// <param name="robot"></param>
    void JudgeNpcUpdata(RobotoData robot) {
        if (robot.Upgrade < 0)
            return;
        // Adds at most one random attribute point per call, however many periods have passed, and
        // the timer restarts from now.
        if ((play.GameTime() - robot.LastTime.ToDateTime()).TotalDays >= robot.Upgrade) {
            int index = RandomTool.GetRandom(0, robot.Attribute.Count);
            robot.Attribute[index]++;
            robot.LastTime = play.GameTime().toSaveTime();
        }
    }

    /// <summary>
    /// 刷新所有NPC机器人成绩
    /// </summary>
    void CaCuleAllRobotGraid() {
        for (int i = 0; i < data.NpcRobot.Count; i++)
        {
            CaculeRobotGraid(data.NpcRobot[i]);
        }
    }

    /// <summary>
    /// 计算NPC机器人的gradle
    /// </summary>
    void CaculeRobotGraid(RobotoData roboto) {
        float product = 1;
        for (int i = 0; i < roboto.Attribute.Count; i++)
        {
            product *= roboto.Attribute[i];
        }
        // Grade is the fifth root of the attribute product, times 5, times Upgrade_score, plus
        // Score. Five attributes of 4 give 4, so with Upgrade_score 10 it adds 200. A zero
        // attribute zeroes the product and leaves only Score.
        roboto.Grade = Mathf.Pow(product, 0.2f) * 5 * Upgrade_score + roboto.Score;
    }

    UpdateSATDate GetNowUpdata() {
        return data.Updata;
    }

    /// <summary>
    /// 更新机器人科技
    /// </summary>
    /// <param name="id"></param>
    void UpdataTeach(string id)
    {
        data.Updata = new UpdateSATDate() {
            Id = id,
            StratTime = play.GameTime().toSaveTime(),
            Time = MyConvert.StringToInt(RobotTech[id]["days"])
        };
    }

    void RefeshUpDataTeach(DateTime now) {
        if (data.Updata == null)
            return;
        // Finishes once the start plus Time minus one days is before now; research started on day
        // 10 with Time 3 completes on the first call after day 12.
        if (data.Updata.StratTime.ToDateTime().AddDays(data.Updata.Time - 1) < now)
        {
            UpdataByID(data.Updata.Id);
            data.Updata = null;
			// Raised after the level-up, so listeners see the new total.
			OnJudgeRobotSAT?.Invoke(GetSATLvSum());
            // At the end condition, the message carries a callback that reports the pass and shows
            // the end view; otherwise it posts a plain notice.
            if (gameisOver()) {
                 play.message.addMessage(play.message.messageConfig["22"]["desc"], MessageType.Hospital, "22", ()=> {
                    play.JudgeGamePass((int)Unit.nowDifficulty + 1);
                    GameCenter.Single.newPaperPanel.ShowEnd();
                 });
            }
            else
                play.message.addMessage("机器人科技研发完成", MessageType.RobotTech);
        }
    }

    public bool gameisOver() {
        var sum = 0;
        for (int i = 0; i < data.Skill.Count; i++)
        {
            sum += data.Skill[i].Lv;
        }
        // Integer division of the total level by the skill count: levels 50, 50 and 49 give 149 /
        // 3 = 49, so the game is not over. An empty skill list throws DivideByZeroException.
        return (sum / data.Skill.Count) >= 50;
    }

    /// <summary>
    /// 更新科技属性
    /// </summary>
    /// <param name="id"></param>
    void UpdataByID(string id) {
        for (int i = 0; i < data.Skill.Count; i++)
        {
            if (data.Skill[i].Id == id)
            {
                HospitalSkill now = data.Skill[i];
                now.Lv++;
                // Price grows by grow percent, rounded to whole hundreds: grow 20 on 5000 gives 20
                // × 5000 × 0.0001 = 10, so 1000 is added, for 6000.
                now.Money += Mathf.RoundToInt(MyConvert.StringToInt(RobotTech[id]["grow"]) * now.Money * 0.01f * 0.01f) * 100;
                // Skill ids are 1-based attribute positions, so id 1 raises the first attribute of
                // the player's robot; an id past the attribute count throws.
                int attributeIndex = MyConvert.StringToInt(id) - 1;
                for (int k = 0; k < data.NpcRobot.Count; k++)
                {
                    if (data.NpcRobot[k].Id == RobotManager.myId) {
                        data.NpcRobot[k].Attribute[attributeIndex]++;
                        break;
                    }
                }
                break;
            }
        }
    }

    public int GetSATLvSum() {
        int result = 0;
        for (int j = 0; j < data.Skill.Count; j++)
        {
            result += data.Skill[j].Lv;
        }
        return result;
    }

    /// <summary>
    /// 添加科技到队列中
    /// </summary>
    /// <param name="id"></param>
    /// <param name="time"></param>
    public void AddUpdata(string id,int time) {

        // Only one research may run at a time; a second request shows a hint and leaves state
        // unchanged.
        if (data.Updata != null)
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "尚有机器人科技正在研发中，无法开始新的研发",
                new string[1] { "确定" }, new UnityEngine.Events.UnityAction[1] { () =>
                    ObjectManage.GM.GetObject<HintPanel>().HideView() });
            return;
        }

        for (int i = 0; i < data.Skill.Count; i++)
        {
            if (data.Skill[i].Id == id)
            {
                // UseMoney takes the price before research starts; if it refuses, nothing is
                // queued.
                if (!play.UseMoney(data.Skill[i].Money))
                {
                    ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "个人资金不足，可从公司资金中转出到个人资金",
                new string[1] { "确定" }, new UnityEngine.Events.UnityAction[1] { () => ObjectManage.GM.GetObject<HintPanel>().HideView() });
                }
                else
                    UpdataTeach(id);
                return;
            }
        }
    }

    public int GetAddition(string com) {
        int result = 0;
        // The bonus applies only in the results stage (NowSkip 2), only for the registered
        // company, and only when the player's robot placed 0 to 2.
        if (data.NowSkip == 2 && com == data.Comid)
        {
            for (int i = 0; i < data.NpcRobot.Count; i++)
            {
                if (data.NpcRobot[i].Id == RobotManager.myId)
                {
                    if (data.NpcRobot[i].Rank >= 0 && data.NpcRobot[i].Rank < 3)
                    {
                        result += addtionValue[data.NpcRobot[i].Rank];
                    }
                    break;
                }
            }
        }
        return result;
    }

    #endregion

    void NPCRobotLevelUp() {
        for (int i = 0; i < data.NpcRobot.Count; i++)
        {
            JudgeNpcUpdata(data.NpcRobot[i]);
        }
    }

    public void Accounts() {
        RefeshUpDataTeach(play.GameTime());
        // Research above completes even while the race is locked; everything below waits on unlock
        // state "1".
        if (play.unLockManage.GetUnLockState("1"))
        {
            NPCRobotLevelUp();
            // TimeSpan.Days truncates. At 1 day the stage moves to 1; at 2, grades and ranks are
            // computed and participation is recorded. At 3 to 6 nothing changes; at 7 or more the
            // next phase starts and registration is cleared.
            int day = (play.GameTime() - data.LastTime.ToDateTime()).Days;
            if (day == 1)
            {
                data.NowSkip = 1;
            }
            else if (day == 2)
            {
                play.message.addMessage("第"+data.PhaseNum+"期机器人大赛结果公布",MessageType.Horse, "1",null,$"{data.PhaseNum}");
                // Grades must be recomputed before GetResult sorts on them.
                CaCuleAllRobotGraid();
                GetResult();
                data.NowSkip = 2;
                if (data.Comid != "")
                {
                    data.IsJoin = true;
                }
                else
                {
                    data.IsJoin = false;
                }
            }
            else if (day >= 7)
            {
                data.NowSkip = 0;
                data.LastTime = play.GameTime().toSaveTime();
                data.PhaseNum++;
                play.message.addMessage("第" + data.PhaseNum + "期机器人大赛开始报名", MessageType.Horse,"2",null,$"{data.PhaseNum}");
                data.Comid = "";

            }
        }

    }

    /// <summary>
    /// 玩家报名机器人
    /// </summary>
    /// <param name="comid"></param>
    public void ApplyRace(string comid) {
        // Registration is a non-empty Comid, set only after the fee is paid.
        if (play.UseMoney(applyMoney))
        {
            GameCenter.Single.RefeshView();
            data.Comid = comid;
        }
        else
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "个人资金不足，可从公司资金中转出到个人资金",
                    new string[1] { "确定" }, new UnityEngine.Events.UnityAction[1] { () => ObjectManage.GM.GetObject<HintPanel>().HideView() });
        }
    }

    public void GetResult() {
        int nowRank = 0;

        // Bubble sort, descending by Grade: each pass i carries the highest remaining grade up to
        // index i - 1, so that position is final and is ranked in the same pass.
        for (int i = 1; i < data.NpcRobot.Count; i++)
        {
            for (int j = data.NpcRobot.Count - 1; j >= i; j--)
            {
                if (data.NpcRobot[j].Grade > data.NpcRobot[j - 1].Grade)
                {
                    RobotoData temp = data.NpcRobot[j];
                    data.NpcRobot[j] = data.NpcRobot[j - 1];
                    data.NpcRobot[j - 1] = temp;
                }
            }

            // An unregistered player's robot gets Rank -1 without using up a rank, so the robots
            // below it move up one place.
            if (data.NpcRobot[i - 1].Id != RobotManager.myId)
            {
                data.NpcRobot[i - 1].Rank = nowRank;
                nowRank++;
            }
            else {
                //自己报名了则显示，没报名，不获得排名
                if (data.Comid != "")
                {
                    data.NpcRobot[i - 1].Rank = nowRank;
                    // A registered player's robot placed 0 to 2 inside the loop draws a gift from
                    // that rank's table.
                    if (nowRank < 3)
                        GetRandomGift(nowRank);
                    nowRank++;
                }
                else {
                    data.NpcRobot[i - 1].Rank = -1;
                }
            }
        }

        // The loop never reaches the last position, so it is ranked here by the same rules,
        // without a gift draw.
        if (data.NpcRobot[data.NpcRobot.Count - 1].Id != RobotManager.myId)
            data.NpcRobot[data.NpcRobot.Count - 1].Rank = nowRank;
        else {
            if (data.Comid != "")
                data.NpcRobot[data.NpcRobot.Count - 1].Rank = nowRank;
            else
                data.NpcRobot[data.NpcRobot.Count - 1].Rank = -1;
        }

    }
    public void GetRandomGift(int i) {
        // Rank i uses gift row i + 1; an empty or null item id gives nothing.
        int index = RandomTool.GetRandom(0, gifts[i + 1].Length);
        if (index > gifts[i + 1].Length)
            index--;
        string itemId = gifts[i + 1][index];
        if (itemId == "" || itemId == null)
            return;
        // Adds one of the item and posts a message using the item's name from the auction config.
        play.AddCollect(itemId,1);
        var name = play.auction.auctionConfig[itemId]["name"];
        play.message.addMessage("赢得机器人大赛第" + (i + 1) + "名，获得额外奖励" + name  +"X1", MessageType.Horse);
    }
}

/*
 * Tracks achievement completion and a few purchase flags, and keeps all of it as one protobuf
 * message in SettingFile.sav under the save path. The constructor loads that file and builds an id
 * lookup over the saved records. setPlayInfo then walks the Achieve config. For each row not yet
 * completed in the current game, it subscribes a self-removing handler to one player event, chosen
 * by the row's type. When a handler's condition holds it calls CompleteAchieve, which creates or
 * updates the record, shows a hint on the first completion, and saves.
 */
using MellaZo;
using SaveDataPacket;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Events;

public class AchievesManage :BaseGmManage
{
    /// <summary>
    /// Player whose events the handlers subscribe to and whose game time stamps completions; it
    /// stays null until setPlayInfo runs.
    /// </summary>
    PlayerInfo play;
    /// <summary>
    /// Loaded save message; every property setter and counter change writes it straight back to
    /// disk through Save.
    /// </summary>
    Achieves data;

    /// <summary>
    /// Achieve table keyed by row id; InitAction reads its id, type and value columns, and
    /// CompleteAchieve reads name.
    /// </summary>
    public XmlData config;

    public bool isBuySpeed {
        set { data.IsBuySpeed = value;Save(); }
        get { return data.IsBuySpeed; }
    }

    public bool isBuyADSkip
    {
        set { data.IsBuyAdSkip = value; Save(); }
        get { return data.IsBuyAdSkip; }
    }

    public bool isBuyGreenHandPacket
    {
        set { data.IsBuyGreenHandPacket = value; Save(); }
        get { return data.IsBuyGreenHandPacket; }
    }

    /// <summary>
    /// Index over data.Achieves_ by Id that holds the same record objects, so an edit through
    /// either view is saved with the other; it is rebuilt only in Load.
    /// </summary>
    public Dictionary<string, SaveDataPacket.AchieveData> AchieveData; 

    public void setPlayInfo(PlayerInfo play)
    {
        this.play = play;
        // Handlers are subscribed here rather than in the constructor because they need play; the
        // lookup they consult already exists, since the constructor ran Load.
        InitAction();
    }

    public int GetTimeBackTimes() {
        return data.TimeTimes;
    }

    public void ResetTimeBackTimes() {
        data.TimeTimes = 0;
        Save();
    }

    /// <summary>
    /// Increments and saves the counter, wrapping to zero on reaching 100: 99 becomes 100, is
    /// reset, and 0 is returned.
    /// </summary>
    public int AddTimeBackTimes() {
        data.TimeTimes++;
        if (data.TimeTimes >= 100)
            data.TimeTimes = 0;
        Save();
        return data.TimeTimes;
    }

    /// <summary>
    /// Clears the per-game flags in memory only; they reach disk on the next Save. It must run
    /// before setPlayInfo for these achievements to get handlers again, because InitAction skips
    /// any still flagged.
    /// </summary>
    public void StartNewGame() {
        for (int i = 0; i < data.Achieves_.Count; i++)
        {
            data.Achieves_[i].ThisGameISComplete = false;
        }
    }

    public AchievesManage() {
        config = new XmlData("Achieve");
        Load();
        AddObject<AchievesManage>(this);
    }

    private void InitAction() {

        // Rows are visited in the dictionary's enumeration order; each row's type string picks one
        // subscriber, and unknown types are ignored.
        var ite = config.data.GetEnumerator();

        while (ite.MoveNext())
        {
            Dictionary<string, string> temp = ite.Current.Value;
            string id = temp["id"];
            string type = temp["type"];

            // An achievement already completed this game gets no handler.
            if (AchieveData.ContainsKey(id) && AchieveData[id].ThisGameISComplete)
            {
                continue;
            }

            switch (type)
            {
                case "1":
                    OnJudgeGameTimeAcheves(temp);
                    break;
                case "2":
                    OnJudgeCreatComAcheves(temp);
                    break;
                case "3":
                    OnJudgeComMonoeyAchieves(temp);
                    break;
                case "4":
                    OnJudgeSATLvAcheves(temp);
                    break;
                case "5":
                    OnJudgeUseMedAcheves(temp);
                    break;
                case "6":
                    OnJudgeUseOpAcheves(temp);
                    break;
                case "7":
                    OnJudgeRobotSAT_TimesAcheves(temp);
                    break;
                case "8":
                    OnJudgeHaveBuildNum(temp);
                    break;
                case "9":
                    OnJudgeHaveBuildRoomNum(temp);
                    break;
                case "10":
                    OnJudgeGamePassAcheves(temp);
                    break;
                default:
                    break;
            }

        }

    }

    /// <summary>
    /// Completes once a reported money value is strictly greater than the configured value, then
    /// detaches; 500 against a value of 500 does not count.
    /// </summary>
    public void OnJudgeComMonoeyAchieves(Dictionary<string, string> config) {
        string id = config["id"];
        double value = MyConvert.StringToFloat(config["value"]);
        // Declared as null first so the lambda can refer to itself and unsubscribe after firing;
        // every subscriber below uses the same pattern.
        Action<double> onJudge = null;
        onJudge = (double fl) => {
            if (fl > value)
            {
                CompleteAchieve(id);
                play.JudgeGetMoney -= onJudge;
            }
        };
        play.JudgeGetMoney += onJudge;
    }

    public void OnJudgeGameTimeAcheves(Dictionary<string,string> config) {
        string id = config["id"];
        int value = MyConvert.StringToInt(config["value"]);
        Action<double> onJudge = null;
        onJudge = (double fl) => {
            // The event argument is ignored; the days elapsed since Unit.StartTime are compared
            // with value minus one, so a value of 30 completes once 29 days have passed.
            if ((play.GameTime() - Unit.StartTime).TotalDays >= value-1)
            {
                CompleteAchieve(id);
                play.JudgeGameTimes -= onJudge;
            }
        };
        play.JudgeGameTimes += onJudge;
    }

    public void OnJudgeGamePassAcheves(Dictionary<string, string> config) {
        string id = config["id"];
        int value = MyConvert.StringToInt(config["value"]);
        Action<double> onJudge = null;
        onJudge = (double fl) => {
            // Fires only when the reported value equals the configured number exactly, comparing
            // the parsed int with the double argument.
            if (fl == value)
            {
                CompleteAchieve(id);
                play.JudgeGamePass -= onJudge;
            }
        };
        play.JudgeGamePass += onJudge;
    }

    public void OnJudgeCreatComAcheves(Dictionary<string, string> config)
    {
        string id = config["id"];
        string value = config["value"];
        Action<string> onJudge = null;
        onJudge = (string fl) => {
            // Plain string equality, so the reported value must match the configured text exactly.
            if (fl == value)
            {
                CompleteAchieve(id);
                play.myPLine.JudgeCreateCom -= onJudge;
            }
        };
        play.myPLine.JudgeCreateCom += onJudge;
    }

    /// <summary>
    /// 职业技能等级成就
    /// </summary>
    /// <param name="config"></param>
    public void OnJudgeSATLvAcheves(Dictionary<string, string> config) {
        string id = config["id"];
        string valueStr = config["value"];
        // value holds id|level pairs separated by semicolons; for example "3|5;4|2" needs skill 3
        // at level 5 or higher and skill 4 at level 2 or higher.
        string[] values = valueStr.Split(';');
        Action onJudge = null;
        onJudge = () => {

            for (int i = 0; i < values.Length; i++)
            {
                string[] temp = values[i].Split('|');
                // Any pair still below its level returns early and leaves the handler subscribed
                // for the next event; only when all pairs pass does it complete and detach.
                if (play.SatManage.GetDataById(temp[0]).Lv < MyConvert.StringToInt(temp[1]))
                {
                    return;
                }
            }

            CompleteAchieve(id);
            play.SatManage.JudgeIsCompleteSat -= onJudge;

        };
        play.SatManage.JudgeIsCompleteSat += onJudge;
    }

    /// <summary>
    /// This and the next three subscribers use exact equality, so each completes only on an event
    /// that reports exactly the configured count.
    /// </summary>
    public void OnJudgeUseMedAcheves(Dictionary<string, string> config) {
        string id = config["id"];
        int value = MyConvert.StringToInt(config["value"]);
        Action<int> onJudge = null;
        onJudge = (int fl) => {
            if (fl == value)
            {
                CompleteAchieve(id);
                play.hospital.JudgeMedTimes -= onJudge;
            }
        };
        play.hospital.JudgeMedTimes += onJudge;
    }

    public void OnJudgeUseOpAcheves(Dictionary<string, string> config) {
        string id = config["id"];
        int value = MyConvert.StringToInt(config["value"]);
        Action<int> onJudge = null;
        onJudge = (int fl) => {
            if (fl == value)
            {
                CompleteAchieve(id);
                play.hospital.JudgeOpTimes -= onJudge;
            }
        };
        play.hospital.JudgeOpTimes += onJudge;
    }

    public void OnJudgeRobotSAT_TimesAcheves(Dictionary<string, string> config) {
        string id = config["id"];
        int value = MyConvert.StringToInt(config["value"]);
        Action<int> onJudge = null;
        onJudge = (int fl) => {
            if (fl == value)
            {
                CompleteAchieve(id);
                play.robotManage.OnJudgeRobotSAT -= onJudge;
            }
        };
        play.robotManage.OnJudgeRobotSAT += onJudge;
    }

    public void OnJudgeHaveBuildNum(Dictionary<string, string> config) {
        string id = config["id"];
        int value = MyConvert.StringToInt(config["value"]);
        Action<int> onJudge = null;
        onJudge = (int fl) => {
            if (fl == value)
            {
                CompleteAchieve(id);
                play.buildManage.OnJudgeBuildNum -= onJudge;
            }
        };
        play.buildManage.OnJudgeBuildNum += onJudge;
    }

    public void OnJudgeHaveBuildRoomNum(Dictionary<string, string> config) {
        string id = config["id"];
        int value = MyConvert.StringToInt(config["value"]);
        Action<int> onJudge = null;
        onJudge = (int fl) => {
            // Unlike the other count checks this one uses >=, so any count at or above value
            // completes it.
            if (fl >= value)
            {
                CompleteAchieve(id);
                play.buildManage.OnJudgeBuildRoomNum -= onJudge;
            }
        };
        play.buildManage.OnJudgeBuildRoomNum += onJudge;
    }

    public void CompleteAchieve(string id) {

        // When id has no record, a blank one is created and the same object is added to both the
        // lookup and the saved list.
        if (!AchieveData.ContainsKey(id))
        {
            AchieveData.Add(id, new AchieveData() {
                Id = id,
                ThisGameISComplete = false,
                Iscomplete = false
            });
            data.Achieves_.Add(AchieveData[id]);
        }

        AchieveData now = AchieveData[id];

        if (now.Iscomplete)
        {
            // A repeat completion keeps the earliest game time: the stored time is replaced only
            // when it is later than the current game time.
            if(now.Time.ToDateTime() > play.GameTime())
                now.Time = play.GameTime().toSaveTime();
        }
        else
        {
            // The hint and the first timestamp happen only on the first completion ever; the title
            // is read from config, so id must be a config row id.
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("成就达成", config[now.Id]["name"],
            new string[1] { "确定" }, new UnityAction[1] { () => ObjectManage.GM.GetObject<HintPanel>().HideView() });
            now.Time = play.GameTime().toSaveTime();
            now.Iscomplete = true;
        }

        // Set on every path, so InitAction skips this achievement until StartNewGame clears the
        // flag.
        now.ThisGameISComplete = true;
        Save();
    }

    public void Save() {
        // Serializes the whole message and writes it, passing the folder and the file name
        // separately.
        var temp = ProtobufSerializer.Serialize(data);
        RWLocalFile.WriteFile(GlobalData.SavePath(), "SettingFile.sav", temp);
    }
    public void Load()
    {
        // Any exception from reading or parsing falls back to an empty message with a zero
        // time-back count.
        try
        {
            string temp = RWLocalFile.ReadFileToString(Path.Combine(GlobalData.SavePath(), "SettingFile.sav"));
            data = ProtobufSerializer.DeSerialize<Achieves>(Achieves.Parser, temp);
        }
        catch
        {
            data = new Achieves();
            data.TimeTimes = 0;
        }

        AchieveData = new Dictionary<string, SaveDataPacket.AchieveData>();

        // Dictionary.Add throws on a repeated Id, so the saved list must hold each Id once;
        // CompleteAchieve keeps this by adding only missing ids.
        for (int i = 0; i < data.Achieves_.Count; i++)
        {
            AchieveData.Add(data.Achieves_[i].Id, data.Achieves_[i]);
        }

    }

}

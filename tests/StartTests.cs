/*
 * Drives the Init scene through its start flows with console commands and screen reads, then
 * checks screen text, PlayerInfo state, save files and PlayerPrefs. Each test reaches play through
 * NewGame. ContinueFromSave and BadSaveRestoredFromBackup save, end the game with OverGame and
 * come back through the Continue button. The second first overwrites the save so the restore
 * prompt appears. GameOverBackToTitle reaches the title through the game-over popup and the
 * newspaper panel.
 */
using System.IO;
using MellaZo;
using UnityEngine;
using Xunit;

/// <summary>
/// The start through the Init scene as the host builds it, driven by console commands: a new
/// game, continue, a bad save restored from the backup, game over back to the title.
/// </summary>
[Collection("Engine")]
public class StartTests : GameScene
{
    /// <summary>
    /// xUnit builds a new instance per test, so every test begins on a freshly loaded Init scene.
    /// </summary>
    public StartTests()
    {
        LoadInit();
    }

    /// <summary>
    /// Path of a save file in the game's save folder; the tests use ext sav for the live save and
    /// bank for the copy the restore reads.
    /// </summary>
    static string SavePath(string ext)
    {
        return GlobalData.SavePath() + "/SaveFile." + ext;
    }

    [Fact]
    public void NewGameShowsDateMoneyAndFirstCompany()
    {
        Assert.Contains("StartScene/Continue [button, disabled]", Screen());
        string screen = NewGame("Hard");
        Assert.Contains("创办时间:考拉70年1月1日", screen);
        Assert.Equal(SaveDataPacket.DifficultyMode.Hard, Unit.nowDifficulty);
        // Hard is stored as 2 under the difficulty key in PlayerPrefs, which outlives the session.
        Assert.Equal(2, PlayerPrefs.GetInt(Unit.difficultKey));
        // The start loaded the easy tables; the hard ones took their place.
        var hard = new System.Xml.XmlDocument();
        hard.Load(Application.streamingAssetsPath + "/data-hard/Hospital.xml");
        Assert.Equal(hard.SelectSingleNode("Config/Hosevent/Hosevent[@id='1']").Attributes["cd"].Value, new XmlData("Hosevent")["1"]["cd"]);
        Assert.Contains("\"考拉70\"", screen);
        Assert.Contains(new XmlData("Company")["1"]["name"], screen);
        Until(new XmlData("DefaultValue")["start_money"]["value"]);
    }

    [Fact]
    public void ContinueFromSave()
    {
        NewGame("Normal");
        ObjectManage.GM.GetObject<PlayerInfo>().GetMoney(12345);
        ObjectManage.GM.GetObject<PlayerInfo>().SaveData();
        double money = ObjectManage.GM.GetObject<PlayerInfo>().flowMoney;
        // Ends the session and returns to the title; Continue is now enabled because a save
        // exists, where a fresh start showed it disabled.
        GameCenter.Single.OverGame();
        Until("StartScene/Continue [button]");
        Do("click Continue");
        Until("创办时间:考拉70年1月1日");
        Assert.Equal(money, ObjectManage.GM.GetObject<PlayerInfo>().flowMoney);
        Assert.Equal(SaveDataPacket.DifficultyMode.Normal, Unit.nowDifficulty);
    }

    [Fact]
    public void BadSaveRestoredFromBackup()
    {
        NewGame("Easy");
        ObjectManage.GM.GetObject<PlayerInfo>().SaveData();
        // The copy must come before the overwrite, or the backup would hold the broken text too.
        File.Copy(SavePath("sav"), SavePath("bank"), true);
        File.WriteAllText(SavePath("sav"), "not a save\n");
        GameCenter.Single.OverGame();
        Until("StartScene/Continue [button]");
        Do("click Continue");
        Until("上次保存数据异常尝试还原");
        Do("click 确定");
        Until("创办时间:考拉70年1月1日");
        Assert.NotNull(ObjectManage.GM.GetObject<PlayerInfo>());
    }

    [Fact]
    public void GameOverBackToTitle()
    {
        NewGame("Easy");
        ObjectManage.GM.GetObject<PlayerInfo>().SaveData();
        ObjectManage.GM.GetObject<PlayerInfo>().hospital.ShowIsRevive();
        Driver.Frame();
        Until("\"游戏结束\"");
        Do("click 确定");
        Until("StartAnimationPanel/NewPaper/labtitle \"很遗憾，父亲因病去世\"");
        Assert.Contains("StartAnimationPanel/NewPaper/labtime \"考拉70年", Screen());
        Do("click StartAnimationPanel/Back");
        Until("StartScene/Easy");
        Assert.Contains("StartScene/Continue [button, disabled]", Screen());
        // Game over deletes the live save, which is why Continue is disabled again.
        Assert.False(File.Exists(SavePath("sav")));
    }
}

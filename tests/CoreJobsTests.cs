/*
 * Runs a game's session features end to end: most tests start an easy game with NewGame, act
 * through Do commands such as clicks and the escape key, and let the engine advance with
 * Driver.Frame or Driver.RunFor. They then check the text that Screen returns, or the state of
 * PlayerInfo, GameCenter and HintPanel read from the ObjectManage.GM registry. ClockRuns tells a
 * stopped day clock from a running one by watching GameCenter.Single.frameTick, which the pause
 * and focus tests rely on. All tests sit in the "Engine" xUnit collection, so they run one after
 * another, not in parallel.
 */
using System;
using System.Diagnostics;
using System.Threading;
using MellaZo;
using SaveDataPacket;
using SpringGUI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The session's own jobs in a running game: message log and news pop-ups, the hint stack, the
/// quit prompt, game speed, pause and resume, the day clock, charm, the timer and the object
/// registry; and the SpringGUI examples scene the host starts on request.
/// </summary>
[Collection("Engine")]
public class CoreJobsTests : GameScene
{
    /// <summary>An easy new game from the Init scene, left at the first-use tip "目标".</summary>
    static PlayerInfo NewGame()
    {
        LoadInit();
        NewGame("Easy", confirmTip: false);
        return ObjectManage.GM.GetObject<PlayerInfo>();
    }

    /// <summary>Whether the day clock's logic frames move within the given seconds.</summary>
    static bool ClockRuns(float seconds)
    {
        // The deadline is wall-clock time, while each step advances the engine by 0.05 s. A single
        // change of frameTick is enough for true, so false means the clock held still for the
        // whole span.
        int frames = GameCenter.Single.frameTick;
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (DateTime.Now < end)
        {
            Driver.RunFor(0.05f);
            if (GameCenter.Single.frameTick != frames)
            {
                return true;
            }
        }
        return false;
    }

    static HintPanel Hint
    {
        get { return ObjectManage.GM.GetObject<HintPanel>(); }
    }

    [Fact]
    public void MessagesAreLoggedShownInTheTickerAndListedNewestFirst()
    {
        PlayerInfo play = NewGame();
        Do("click 确定");
        // Thirty-one system messages plus the company message logged below make 32 entries. With
        // the cap of 30, 消息1 and 消息2 fall out, so index 0 holds 消息3 and the newest-first list ends
        // at Text#30 with it.
        for (int i = 1; i <= 31; i++)
        {
            play.message.addMessage("消息" + i, MessageType.System);
        }
        play.message.addMessage("这一条不进日志", MessageType.Hospital, "7");
        // The ticker keeps 27 characters, then adds dots: 5 for "1月1日:", 4 for "[公司]" and the
        // first 18 of this message.
        play.message.addMessage("一条很长的消息，比页头能显示的二十七个字还要长出许多许多许多", MessageType.Commpany);
        Driver.Frame();
        // Capped at 30: the first entry is gone; id "7" pops up but is not logged.
        Assert.Equal(30, play.message.message.Count);
        Assert.Equal("消息3", play.message.message[0].Content);
        // The pop-up text comes from id "7", not from the content passed with it, which is neither
        // logged nor shown.
        Assert.Contains("HintPanel/BG/contect \"父亲因病去世\"", Screen());
        Assert.Contains("RollLabel/label \"1月1日:[公司]一条很长的消息，比页头能显示的二十七.......\"", Screen());

        Do("click RollLabel");
        string list = Screen("GameCenter/MessagePanel");
        Assert.Contains("Content/Text#1 \"1月1日:[公司]一条很长的消息", list);
        Assert.Contains("Content/Text#2 \"1月1日:[系统]消息31\"", list);
        Assert.Contains("Content/Text#30 \"1月1日:[系统]消息3\"", list);
        Do("click GameCenter/MessagePanel/Mask");
        Assert.DoesNotContain("MessagePanel", Screen());
    }

    [Fact]
    public void NewsPopUpsFollowTheAttentionSettings()
    {
        PlayerInfo play = NewGame();
        Do("click 确定");
        // New buildings (House) follow the building toggle, races (Horse) the contest toggle.
        play.setting.BuildAttention = false;
        play.message.addMessage("新的楼盘开售了", MessageType.House, "3");
        play.setting.HouseAttention = false;
        play.message.addMessage("第1期机器人大赛结果已公布", MessageType.Horse, "1", null, "1");
        play.message.addMessage("研究", MessageType.RobotTech, "12");
        Driver.Frame();
        Assert.DoesNotContain("HintPanel/BG/Hand", Screen());
        Assert.Equal(3, play.message.message.Count);

        play.setting.BuildAttention = true;
        play.message.addMessage("新的楼盘开售了", MessageType.House, "3");
        Driver.Frame();
        Assert.Contains("HintPanel/BG/Hand \"房产\"", Screen());
        Do("click 了解");
        play.setting.HouseAttention = true;
        // The last argument sets the round: the pop-up shows 第2期 although the content says 第1期, so
        // its text is built from the id and this value.
        play.message.addMessage("第1期机器人大赛结果已公布", MessageType.Horse, "1", null, "2");
        Driver.Frame();
        Assert.Contains("HintPanel/BG/contect \"第2期机器人大赛结果已公布\"", Screen());
        Do("click 了解");
        // A dying father offers the advert until the life medicine has been taken.
        play.message.addMessage("父亲生命垂危", MessageType.Hospital, "10");
        Driver.Frame();
        Assert.Contains("\"观看广告\"", Screen());
        Do("click Buttons/Button#1");
        play.setting.IsGetLifeMed = true;
        play.message.addMessage("父亲生命垂危", MessageType.Hospital, "10");
        Driver.Frame();
        Assert.DoesNotContain("观看广告", Screen());
    }

    [Fact]
    public void HidingAHintShowsThePreviousOneAgainWithItsButtons()
    {
        NewGame();
        int first = 0;
        // first counts runs of the 好 callback. Exactly one after a single click shows that the
        // restored hint keeps its original actions.
        Hint.ShowHint("甲", "第一个", new[] { "好", "不" }, () => { first++; Hint.HideView(); }, () => Hint.HideView());
        Hint.ShowHint("乙", "3", "第二个", new[] { "知道了" }, () => Hint.HideView());
        Driver.Frame();
        Assert.Contains("HintPanel/BG/Hand \"乙\"", Screen());
        Assert.DoesNotContain("\"好\"", Screen());
        Do("click 知道了");
        Assert.Contains("HintPanel/BG/Hand \"甲\"", Screen());
        Do("click 好");
        Assert.Equal(1, first);
        // Under both lay the first-use tip.
        Assert.Contains("HintPanel/BG/Hand \"目标\"", Screen());
        Do("click 确定");
        Assert.DoesNotContain("HintPanel/BG", Screen());
    }

    [Fact]
    public void EscapeAsksOnceWhetherToQuitAndCancelGoesBack()
    {
        NewGame();
        // The second press comes while the quit prompt is already up. ShowStack must still hold
        // exactly one prompt.
        Do("esc");
        Do("esc");
        Assert.Contains("HintPanel/BG/contect \"是否退出游戏\"", Screen());
        Assert.Single(Hint.ShowStack.ToArray(), h => h.contect == "是否退出游戏");
        Do("click 取消");
        Assert.Contains("HintPanel/BG/Hand \"目标\"", Screen());
        Do("esc");
        Assert.Contains("\"是否退出游戏\"", Screen());
        Assert.False(Driver.QuitRequested);
    }

    [Fact]
    public void TheDateButtonTogglesDoubleSpeedOnceTheHourglassIsFull()
    {
        PlayerInfo play = NewGame();
        Do("click 确定");
        int day = MyConvert.StringToInt(new XmlData("DefaultValue")["real_time"]["value"]);
        Do("click Head/Broad");
        Assert.Contains("\"时间沙漏积累次数不足\"", Screen());
        Do("click 确定");
        // With SpeedTime at 5, the same click switches speed instead of showing the 时间沙漏积累次数不足
        // warning.
        play.setting.SpeedTime = 5;
        Do("click Head/Broad");
        Assert.Equal(1, play.setting.Speed4);
        // AdayTime is rebuilt from real_time with integer division. For example, 60 gives 60 / 2 +
        // 1 = 31 at double speed and 61 once speed is back to normal.
        Assert.Equal(day / 2 + 1, GameCenter.Single.AdayTime);
        Do("click Head/Broad");
        Assert.Equal(0, play.setting.Speed4);
        Assert.Equal(day + 1, GameCenter.Single.AdayTime);
    }

    [Fact]
    public void DaysPassOnTheClockAndFocusPausesIt()
    {
        PlayerInfo play = NewGame();
        Do("click 确定");
        DateTime start = play.GameTime();
        int day = GameCenter.Single.AdayTime;
        // A day length of 1 lets a day pass well inside the 10-second guard. The old value is
        // restored before the focus checks.
        GameCenter.Single.AdayTime = 1;
        DateTime end = DateTime.Now.AddSeconds(10);
        while (play.GameTime() == start)
        {
            Assert.True(DateTime.Now < end, "no day passed");
            Driver.RunFor(0.1f);
        }
        GameCenter.Single.AdayTime = day;
        Assert.Equal(start.AddDays(1), play.GameTime());
        Until("Time/Day \"2\"");

        Driver.Focus(false);
        Driver.RunFor(0.1f);
        Assert.False(ClockRuns(0.5f));
        Driver.Focus(true);
        Assert.True(ClockRuns(5));
    }

    [Fact]
    public void RegainedFocusDoesNotRunTheClockBehindAFirstUseTip()
    {
        NewGame();
        Driver.Focus(false);
        Driver.Focus(true);
        // Regained focus must not start a clock that the unconfirmed tip is holding. Only 确定
        // starts it.
        Assert.False(ClockRuns(1));
        Do("click 确定");
        Assert.True(ClockRuns(5));
    }

    [Fact]
    public void ALoopWithNoIntervalFiresOnEveryTimerEvent()
    {
        Tick tick = new Tick(1, 10);
        int fired = 0;
        Stopwatch clock = Stopwatch.StartNew();
        tick.InvokeLoop(o => { }).OnAdd = () => fired++;
        // Polls every 10 ms and gives up after 10 s, so a loop that never fires fails the lower
        // bound of five instead of hanging.
        while (fired < 5 && clock.ElapsedMilliseconds < 10000)
        {
            Thread.Sleep(10);
        }
        tick.Destroy();
        // About one firing every 10 ms, not a pass that never ends.
        Assert.InRange(fired, 5, clock.ElapsedMilliseconds);
    }

    [Fact]
    public void TheRegistryFindsNestedTypesAndDestroysWhatItHolds()
    {
        UiClassesTests.CountRow row = new GameObject("row").AddComponent<UiClassesTests.CountRow>();
        ObjectManage.GM.AddGameObject(row);
        Assert.Same(row, ObjectManage.GM.GetObject<UiClassesTests.CountRow>());
        ObjectManage.GM.Destroy();
        Driver.Frame();
        // The comparison goes through UnityEngine.Object's equality, so it reports the destroyed
        // state while the reference is still held.
        Assert.True(row == null);
    }

    [Fact]
    public void CharmShowsTheCollectionsWorthAndIconsAreCached()
    {
        PlayerInfo play = NewGame();
        play.AddCollect("100", 3);
        Assert.Contains("Head/Box/lab3/NowMoney \"" + (int)play.collect.GetALLCharm() + "\"", Screen());
        Assert.NotEqual(0, (int)play.collect.GetALLCharm());
        // Icons are cached by path: one-digit head ids are padded, kinds keep apart.
        Assert.Same(GameCenter.Single.LoadHeadIcon("5"), GameCenter.Single.LoadHeadIcon("05"));
        Assert.NotSame(GameCenter.Single.LoadItemIcon("1"), GameCenter.Single.LoadComIcon("1"));
    }

    [Fact]
    public void SpringGuiExamplesRunAsTheirOwnScene()
    {
        SceneManager.sceneBuilder = scene => ExampleScene.Build();
        SceneManager.LoadScene(ExampleScene.Name);
        Driver.Frame();
        Do("click ColorPicker/Red");
        Assert.Contains("ColorPickerExample/Image [colour #FF0000FF]", Screen());
        // Each Inject replaces the pie: the last one's two values are left.
        Assert.Contains("PieGraphExample/PieGraph [pie 8 53%, 7 47%]", Screen());
        // Color.yellow's g of 0.92156863 × 255 rounds to 235 (EB) and its b of 0.015686275 × 255
        // to 4 (04), hence #FFEB04FF.
        Assert.Contains("FunctionalGraph [graph Sin #FF0000FF, Cos #00FF00FF, Log10 #FFEB04FF, Abs #00FFFFFF]", Screen());
    }
}

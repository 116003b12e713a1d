using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// What the engine tests share: a save folder of each test's own, the scene cleared before and
/// after, the Init scene as the host builds it, a new game from its title screen, and the
/// console's screen and commands.
/// </summary>
public abstract class GameScene : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "scene-" + Guid.NewGuid().ToString("N"));

    protected GameScene()
    {
        Application.persistentDataPath = dir;
        Clear();
    }

    public void Dispose()
    {
        Clear();
        if (Directory.Exists(dir))
        {
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// The last game's clock is stopped and what its timer thread queued is dropped, so no day of
    /// the last game runs in the next one.
    /// </summary>
    static void Clear()
    {
        if (GameCenter.Single != null)
        {
            GameCenter.Single.StopGame(true);
        }
        foreach (GameObject root in Driver.Roots())
        {
            UnityEngine.Object.Destroy(root);
        }
        Driver.Frame();
        // The first tip waits on the default tick, which outlives the scene; once a marker queued
        // after it has fired, the tip has too, and both are dropped below.
        TimeAction marker = TickManage.DeaultTick.Invoke(o => { }, 10);
        SpinWait.SpinUntil(() => { lock (TickManage.queueTime) { return TickManage.queueTime.Contains(marker); } }, 5000);
        TickManage.queueTime.Clear();
        TickManage.queueAction.Clear();
    }

    /// <summary>Builds the Init scene, as the host does unless a builder is given, and waits for the title screen.</summary>
    protected static void LoadInit(Action<string> builder = null)
    {
        SceneManager.sceneBuilder = builder ?? HostProgram.BuildScene;
        SceneManager.LoadScene("Init");
        Until("StartScene/Easy");
    }

    /// <summary>
    /// A new game at this difficulty, left at the first goal tip; or, with the tip confirmed, the
    /// screen once the guide points at the company.
    /// </summary>
    protected static string NewGame(string difficulty, bool confirmTip = true)
    {
        Do("click " + difficulty);
        Assert.DoesNotContain("StartScene", Screen());
        string screen = Until("\"目标\"");
        if (!confirmTip)
        {
            return screen;
        }
        Do("click 确定");
        return Until("Button/Arrow \"点这里\"");
    }

    protected static PlayerInfo Play => ObjectManage.GM.GetObject<PlayerInfo>();

    /// <summary>Ends the game and continues from its save, back at the company list.</summary>
    protected static void ContinueSavedGame()
    {
        GameCenter.Single.OverGame();
        Until("StartScene/Continue [button]");
        Do("click Continue");
        Until("创办时间:");
    }

    /// <summary>A new game at this difficulty with the goal tip confirmed and the day clock held; tests pass days themselves.</summary>
    protected static PlayerInfo StartGame(string difficulty)
    {
        LoadInit();
        NewGame(difficulty);
        GameCenter.Single.StopGame(true);
        // What the timer thread queued before it stopped runs now, not in the middle of a test.
        Thread.Sleep(50);
        Driver.Frame();
        return Play;
    }

    /// <summary>
    /// Closes the hints on screen with their last button, until one holds the text. With holdClock the
    /// clock is stopped again after, as a first-use tip's confirm lets it run.
    /// </summary>
    protected static void CloseHints(string until = null, bool holdClock = false)
    {
        var button = new Regex(@"PopupUIManage/HintPanel/BG/Buttons/Button(#\d+)?(?= \[button\])");
        for (var all = button.Matches(Screen()); all.Count > 0 && (until == null || !Screen().Contains(until)); all = button.Matches(Screen()))
        {
            Do("click " + all[all.Count - 1].Value);
        }
        if (holdClock)
        {
            GameCenter.Single.StopGame(true);
        }
    }

    protected static string Screen(string path = "")
    {
        var output = new StringWriter();
        ScreenConsole.Print(output, path);
        return output.ToString();
    }

    protected static void Do(string command)
    {
        var output = new StringWriter();
        ScreenConsole.Execute(command, output);
        Assert.True(output.ToString() == "", command + ": " + output + Screen());
        Driver.Frame();
    }

    /// <summary>Runs frames until the screen holds text, for at most the given seconds.</summary>
    protected static string Until(string text, double seconds = 10)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!Screen().Contains(text))
        {
            Assert.True(DateTime.Now < end, "not on screen: " + text + "\n" + Screen());
            Driver.Frame();
            Thread.Sleep(2);
        }
        return Screen();
    }
}

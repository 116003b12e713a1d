using System;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class ScratchSatH4
{
    [Fact]
    public void Sat()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "h4-" + Environment.ProcessId);
        if (GameCenter.Single == null || ObjectManage.GM.GetObject<AchievesManage>() == null)
        {
            GameObject root = new GameObject("GameCenter");
            root.SetActive(false);
            new GameObject("Loading").transform.SetParent(root.transform, false);
            root.AddComponent<AssetsLoadScript>();
            root.AddComponent<GameCenter>();
            root.SetActive(true);
            new GameObject("TickManage").AddComponent<TickManage>();
            new GameObject("PopupUIManage").AddComponent<PopupUIManage>();
            new GameObject("GameStart").AddComponent<GameStart>();
            for (int i = 0; i < 200 && ObjectManage.GM.GetObject<AchievesManage>() == null; i++)
                Driver.Frame();
        }
        try { GameCenter.Single.StartGame(); } catch (Exception e) { Console.WriteLine("StartGame: " + e.Message); }
        GameCenter.Single.StopGame(true);
        PlayerInfo play = ObjectManage.GM.GetObject<PlayerInfo>();
        var panel = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/ScienceAndTechnologyPanel")).GetComponent<ScienceAndTechnologyPanel>();
        panel.Init();
        panel.InitShowScienceInfo("1", false);
        Transform content = panel.transform.Find("Content");
        Func<int> active = () => { int n = 0; for (int i = 0; i < content.childCount; i++) if (content.GetChild(i).gameObject.activeSelf) n++; return n; };
        Assert.Equal(5, active());
        Assert.Equal(6, content.childCount);
        double money = play.myPLine.productLine[0].money;
        Transform row = content.GetChild(1);
        Console.WriteLine("row1 " + row.Find("Name").GetComponent<UnityEngine.UI.Text>().text + " | " + row.Find("info").GetComponent<UnityEngine.UI.Text>().text);
        Driver.Click(row.Find("Button").gameObject);
        Console.WriteLine("after click " + row.Find("Maxlv").GetComponent<UnityEngine.UI.Text>().text + " money " + money + " -> " + play.myPLine.productLine[0].money);
        play.SatManage.GetDataById("14").Lv = 1;
        panel.RefreshView(false);
        Assert.Equal(4, active());
        Assert.Equal(6, content.childCount);
        var pop = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/ScienceAndTechnologyPanel")).GetComponent<ScienceAndTechnologyPanel>();
        pop.Init();
        pop.InitShowPopup("1");
        Transform c2 = pop.transform.Find("Content");
        int n2 = 0; for (int i = 0; i < c2.childCount; i++) if (c2.GetChild(i).gameObject.activeSelf) n2++;
        Assert.Equal(1, n2);
        Driver.Click(pop.transform.Find("Close").gameObject);
        Assert.False(pop.IsActive());
    }
}

/*
 * Checks the game's calls out to its hosts: a login through HttpManage against a local
 * AccountServer, and the bar's ad and purchase messages. The constructor clears loginData and
 * reserves a free loopback port by opening a listener on port 0 and closing it; StartNewGame gives
 * that port to the host before building the Init scene, so the login test starts its server on the
 * same port before the game is made. Bar rows are found by their Mtype text rather than by
 * position.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The hosts: HttpManage against the account server stand-in, and the bar's ads and purchases
/// through AndroidSDK and the device SDK stand-in.
/// </summary>
[Collection("Engine")]
public class HostsTests : GameScene
{
    /// <summary>
    /// The port the system assigned to the probe listener; it is stopped at once so the account
    /// server can bind the same number.
    /// </summary>
    private readonly int port;

    private PlayerInfo player;

    public HostsTests()
    {
        // Cleared so the login test waits for this test's reply and not for data left by an
        // earlier one.
        Unit.loginData = null;
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
    }

    /// <summary>
    /// The Init scene as the host builds it, with HttpManage at this machine on the test's port;
    /// then a new easy game, its day clock stopped so no day passes during the test.
    /// </summary>
    private void StartNewGame()
    {
        HostProgram.accountPort = port.ToString();
        LoadInit();
        Driver.Click(GameCenter.Single.GetComponentInChildren<StartScene>().transform.Find("Easy").gameObject);
        // The predicate saves the player as it checks, and waits until the bar panel also exists,
        // for at most 20 seconds of frames.
        RunUntil(() => (player = ObjectManage.GM.GetObject<PlayerInfo>()) != null && GameCenter.Single.barPanel != null);
        GameCenter.Single.StopGame();
    }

    /// <summary>
    /// Polls done between frames with short sleeps and fails after 20 seconds; UtcNow keeps the
    /// deadline unaffected by local clock changes.
    /// </summary>
    private static void RunUntil(Func<bool> done)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(20);
        while (!done())
        {
            Assert.True(DateTime.UtcNow < end, "timed out");
            Driver.Frame();
            Thread.Sleep(5);
        }
    }

    [Fact]
    public void LoginCreatesAnAccountAndStoresItsId()
    {
        AccountServer.Server server = new AccountServer.Server(port);
        server.Start();
        try
        {
            StartNewGame();
            Assert.False(PlayerPrefs.HasKey("id"));
            ObjectManage.GM.GetObject<HttpManage>().SendLogin();
            RunUntil(() => Unit.loginData != null);

            // The server's first account id, 1, is stored; the reply marks a first login with an
            // empty month card, which the unlock manager's first-play flag and the bar's vip check
            // follow.
            Assert.Equal("1", PlayerPrefs.GetString("id"));
            Assert.Equal("", Unit.loginData["month_card"]);
            Assert.Equal(true, Unit.loginData["is_first"]);
            Assert.True(player.unLockManage.Isfrist);
            Assert.False(GameCenter.Single.barPanel.IsSuperVip());
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void AdRewardIsPaidOnceThenCoolsDown()
    {
        StartNewGame();
        GameCenter.Single.ShowBarPanel();
        double before = player.flowMoney;

        // The first click pays; the row then reads cooling down, and a second click pays nothing.
        ClickBarRow("天使基金");
        double paid = player.flowMoney;
        Assert.True(paid > before);
        Assert.Equal("冷却中", BarRow("天使基金").transform.Find("Button/Text").GetComponent<Text>().text);

        ClickBarRow("天使基金");
        Assert.Equal(paid, player.flowMoney);
    }

    [Fact]
    public void PurchaseAnsweredUnpaidGrantsNothing()
    {
        StartNewGame();
        GameCenter.Single.ShowBarPanel();
        AchievesManage achieves = ObjectManage.GM.GetObject<AchievesManage>();
        double money = player.flowMoney;
        float medicine = player.collect.getNum("200");

        // Three purchases of different pay types are sent with the device SDK left as it is; none
        // grants ad skip, speed, money or potions.
        GameCenter.Single.barPanel.SendMessage((int)PayType.skipad, 12);
        GameCenter.Single.barPanel.SendMessage((int)PayType.hpMed, 32);
        GameCenter.Single.barPanel.SendMessage((int)PayType.speed, 6);
        Driver.Frame();

        Assert.False(achieves.isBuyADSkip);
        Assert.False(achieves.isBuySpeed);
        Assert.Equal(money, player.flowMoney);
        Assert.Equal(medicine, player.collect.getNum("200"));

        // Only a test's own call makes the device SDK answer paid: the same purchase is then granted.
        DeviceSDK.Sdk.PayAnswersPaid = true;
        // The flag is reset in finally so later tests see unpaid answers even if the send throws.
        try
        {
            GameCenter.Single.barPanel.SendMessage((int)PayType.skipad, 12);
        }
        finally
        {
            DeviceSDK.Sdk.PayAnswersPaid = false;
        }
        Assert.True(achieves.isBuyADSkip);
    }

    /// <summary>
    /// Matches rows by their Mtype label; throws when no row has that title, failing the test with
    /// its name.
    /// </summary>
    private GameObject BarRow(string title)
    {
        foreach (BarMessageItem row in GameCenter.Single.barPanel.GetComponentsInChildren<BarMessageItem>())
        {
            if (row.transform.Find("Mtype").GetComponent<Text>().text == title)
            {
                return row.gameObject;
            }
        }
        throw new Exception("no bar row " + title);
    }

    private void ClickBarRow(string title)
    {
        Driver.Click(BarRow(title).transform.Find("Button").gameObject);
        Driver.Frame();
    }
}

using System.Collections.Generic;
using DG.Tweening;
using SpringGUI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The plug-in stand-ins on the engine stand-in's frames: DOTween, SpringGUI buttons and chart.
/// </summary>
[Collection("Engine")]
public class PluginTests
{
    [Fact]
    public void TweenReachesEndValueThenRunsOnComplete()
    {
        Image bar = new GameObject("Bar").AddComponent<Image>();
        bar.fillAmount = 0;
        bool done = false;
        Driver.Frame();
        bar.DOFillAmount(1, 0.3f).OnComplete(() => done = true);
        Driver.Frame();
        Assert.InRange(bar.fillAmount, 0f, 0.5f);
        Assert.False(done);

        Driver.RunFor(0.5f);
        Assert.Equal(1f, bar.fillAmount);
        Assert.True(done);
        Object.Destroy(bar.gameObject);
    }

    [Fact]
    public void TwoQuickClicksMakeADoubleClickButTwoSlowOnesDoNot()
    {
        DoubleClickButton button = new GameObject("Double").AddComponent<DoubleClickButton>();
        int doubleClicks = 0;
        button.onDoubleClick.AddListener(() => doubleClicks++);
        Driver.Frame();

        Driver.Click(button.gameObject);
        Driver.RunFor(0.5f);
        Driver.Click(button.gameObject);
        Assert.Equal(0, doubleClicks);

        Driver.Frame();
        Driver.Click(button.gameObject);
        Assert.Equal(1, doubleClicks);
        Object.Destroy(button.gameObject);
    }

    [Fact]
    public void APressHeldPastTheThresholdIsALongClickOnce()
    {
        LongClickButton button = new GameObject("Long").AddComponent<LongClickButton>();
        int longClicks = 0;
        button.onLongClick.AddListener(() => longClicks++);
        Driver.Frame();

        Driver.PointerDown(button.gameObject);
        Driver.RunFor(0.3f);
        Driver.PointerUp(button.gameObject);
        Driver.RunFor(1f);
        Assert.Equal(0, longClicks);

        Driver.PointerDown(button.gameObject);
        Driver.RunFor(1.3f);
        Driver.PointerUp(button.gameObject);
        Assert.Equal(1, longClicks);
        Object.Destroy(button.gameObject);
    }

    [Fact]
    public void StockChartGetsThePriceHistoryThroughStockInfoPanel()
    {
        StockInfoPanel panel = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/StockInfoPanel")).GetComponent<StockInfoPanel>();
        panel.Init();
        SaveDataPacket.StockData data = new SaveDataPacket.StockData { Id = "1", SellNum = 30, GetPrice = 20, HaveNum = 5 };
        data.History.AddRange(new float[] { 12, 0, 37, 30 });
        panel.InitShow(new StockInfo(new Dictionary<string, string> { { "id", "1" }, { "stockprice", "10;40" } }, data));

        // The peak 37 makes an axis of ten steps of 5; the 0 price is left out as a gap.
        LineChart chart = panel.transform.Find("LineChart").GetComponent<LineChart>();
        Assert.Single(chart.lines);
        List<Vector2> line = chart.lines[0];
        Assert.Equal(3, line.Count);
        float[] xs = { 1, 3, 4 };
        float[] prices = { 12, 37, 30 };
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(0.12857142857f * xs[i], line[i].x, 4);
            Assert.Equal(prices[i] / 50, line[i].y, 4);
        }
        Assert.Equal("0", chart.units[0]);
        Assert.Equal("50", chart.units[10]);
        Object.Destroy(panel.gameObject);
    }
}

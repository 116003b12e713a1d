/*
 * Tests the SpringGUI widgets through Driver, with Unity's log caught by sending the console's
 * error stream to a StringWriter. Example() sets that redirect before it instantiates the prefab,
 * and Dispose puts stderr back and destroys the example. The click tests press the buttons with
 * pointer events and timed runs, then compare the caught log. The chart test fills a stock panel
 * with a price history and reads the LineChart's points and axis labels.
 */
using System.Collections.Generic;
using System.IO;
using SpringGUI;
using UnityEngine;
using Xunit;

/// <summary>
/// The SpringGUI widgets as the game's code uses them: the example's double and long click
/// buttons, and the stock chart.
/// </summary>
[Collection("Engine")]
public class PluginTests : System.IDisposable
{
    readonly TextWriter stderr = System.Console.Error;
    readonly StringWriter log = new StringWriter();
    GameObject example;

    /// <summary>The double and long click example as its scene holds it, started, with its log caught.</summary>
    DoubleLongClickButton Example()
    {
        // Redirected before the prefab exists, so anything it logs from its first frame lands in
        // log.
        System.Console.SetError(log);
        example = Object.Instantiate(Resources.Load<GameObject>("SpringGUI/DoubleLongClickButton"));
        Driver.Frame();
        return example.GetComponent<DoubleLongClickButton>();
    }

    public void Dispose()
    {
        System.Console.SetError(stderr);
        Object.Destroy(example);
    }

    [Fact]
    public void TwoQuickClicksMakeADoubleClickButTwoSlowOnesDoNot()
    {
        GameObject button = Example().DoubleClickButton.gameObject;
        Driver.Click(button);
        Driver.RunFor(0.5f);
        Driver.Click(button);
        Assert.Equal("", log.ToString());

        // The second click has started a new pair, so a third click one frame later falls inside
        // the window and logs exactly one double click.
        Driver.Frame();
        Driver.Click(button);
        Assert.Equal("[Log] Double click button", log.ToString().Trim());
    }

    [Fact]
    public void APressHeldPastTheThresholdIsALongClickOnce()
    {
        GameObject button = Example().LongClickButton.gameObject;
        Driver.PointerDown(button);
        Driver.RunFor(0.3f);
        Driver.PointerUp(button);
        // After the 0.3 s press is released, the extra second shows that nothing fires late.
        Driver.RunFor(1f);
        Assert.Equal("", log.ToString());

        Driver.PointerDown(button);
        Driver.RunFor(2.5f);
        Driver.PointerUp(button);
        Assert.Equal("[Log] Long click button", log.ToString().Trim());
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
        // The history slots of the kept prices, counted from 1: 12, 37 and 30 keep their places
        // even though the 0 between them is dropped.
        float[] xs = { 1, 3, 4 };
        float[] prices = { 12, 37, 30 };
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(0.12857142857f * xs[i], line[i].x, 4);
            // The axis tops out at 50, so 37 plots at 0.74.
            Assert.Equal(prices[i] / 50, line[i].y, 4);
        }
        // The first and last of the axis labels, one for each of the ten steps of 5.
        Assert.Equal("0", chart.units[0]);
        Assert.Equal("50", chart.units[10]);
        Object.Destroy(panel.gameObject);
    }
}

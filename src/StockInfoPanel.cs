/*
 * Detail view for one stock. InitShow stores the StockInfo and calls RefreshLine. RefreshLine
 * fills the holding, price and value labels, rebinds buy and sell to the ChangeValuePanel and
 * redraws the LineChart from the stock's price history. Init must run first, because it creates
 * dataList. The chart is injected with that list, and the list is cleared and refilled on every
 * redraw.
 */
using MellaZo;
using SpringGUI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StockInfoPanel : BaseGmManage
{
    private LineChart linePanel;
    private Text labHave;
    private Text labMoney;
    private Text labTodayNum;
    private Text labGetPrice;

    private Text labInfo;

    private ButtonExtend btnBuy;
    private ButtonExtend btnSell;

    private StockInfo stockinfo;

    private List<DataSturt> dataList;

    private PlayerInfo play;

    #region set popup
    public override void Init()
    {
        base.Init();
        linePanel = transform.Find("LineChart").GetComponent<LineChart>();
        labHave = transform.Find("have").GetComponent<Text>();
        labMoney = transform.Find("Now").GetComponent<Text>();
        labTodayNum = transform.Find("today").GetComponent<Text>();
        btnBuy = transform.Find("buy").GetComponent<ButtonExtend>();
        btnSell = transform.Find("sell").GetComponent<ButtonExtend>();
        labGetPrice = transform.Find("Get").GetComponent<Text>();
        labInfo = transform.Find("info").GetComponent<Text>();

        linePanel.ShowUnit();
        dataList = new List<DataSturt>();
        linePanel.Inject(dataList);

        HideView();
    }

    public void InitShow(StockInfo info)
    {
        stockinfo = info;
        RefreshLine();
        ShowView();
    }

    public void RefreshLine()
    {
        if (play == null) play = GetObject<PlayerInfo>();
        labHave.text = "持有量:" + stockinfo.haveNum.ToUnitString();
        labMoney.text = "最新价:" + stockinfo.sellPrice.ToString("F2");
        labTodayNum.text = "持仓价:" + stockinfo.getPrice.ToString("F2");
        labGetPrice.text = "总价值:" + (stockinfo.haveNum * stockinfo.sellPrice).ToUnitString();

        // Handlers are removed before adding, so repeated refreshes leave one handler on each
        // button.
        btnBuy.onClick_RemoveAllListener();
        btnBuy.onClick_AddListener(() => {
            GetObject<ChangeValuePanel>().ShowRaw("买入(个人资金)", stockinfo, false);
        });
        btnSell.onClick_RemoveAllListener();
        btnSell.onClick_AddListener(() => {
            GetObject<ChangeValuePanel>().ShowRaw("卖出(个人资金)", stockinfo, true);
        });

        float maxnum = 0;
        for (int i = 0; i < stockinfo.history.Count; i++)
        {
            if (maxnum < stockinfo.history[i])
                maxnum = stockinfo.history[i];
        }

        labInfo.text = "";

        // The history maximum is rounded up by GetMaxNum and divided by 10 to give the axis unit.
        // For example, a maximum of 37 becomes 50, giving a unit of 5.
        maxnum = GetMaxNum(maxnum) / 10;
        if (maxnum == 0)
            maxnum = 1;
        linePanel.xunit = (int)maxnum;

        dataList.Clear();
        for (int i = 0; i < stockinfo.history.Count; i++)
        {
            // Only positive prices are plotted. x steps by index, so a skipped entry leaves a gap
            // in its slot. y is price divided by ten units, which is price over the rounded
            // maximum: 37 against 50 plots at 0.74.
            if (stockinfo.history[i] > 0)
            {
                dataList.Add(new DataSturt(0.12857142857f * (i + 1), stockinfo.history[i] / maxnum / 10));
            }
        }
        linePanel.Replace(0, dataList);
        linePanel.ShowUnit();
    }

    /// <summary>
    /// Returns 5 or 10 times a power of ten, never below num. It divides by ten until the value is
    /// under 10, then uses 5 if that value is under 5 and 10 otherwise, times the scale. For
    /// example, 7 gives 10, and 120 goes 12, then 1.2 with scale 100, giving 500.
    /// </summary>
    public int GetMaxNum(float num)
    {
        int scale = 1;
        while (true)
        {
            if (num < 10)
            {
                if (num < 5)
                {
                    return scale * 5;
                }
                else
                {
                    return scale * 10;
                }

            }
            else
            {
                num = num / 10;
                scale *= 10;
            }
        }
    }
    #endregion

    /// <summary>
    /// Plain x/y pair used as one point in the chart's data list.
    /// </summary>
    public class DataSturt
    {
        public float xValue
        {
            get;
            set;
        }
        public float yValue
        {
            get;
            set;
        }
        public DataSturt(float x,float y)
        {
            xValue = x;
            yValue = y;
        }

    }

}

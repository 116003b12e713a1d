/*
 * Stock market screen that switches between a list of stocks and the StockInfoPanel detail view
 * for one of them. RefreshList rebuilds the rows and the index header from PlayerInfo's stock
 * data. RefreshPanelShow also refreshes an open detail view and the ChangeValuePanel. ShowView and
 * HideView switch between the two bottom bars and toggle the home and invest buttons. Init must
 * run before ShowView, because it caches the row template, loads the DefaultCom name table and
 * initialises the detail panel.
 */
using MellaZo;
using SpringGUI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ToolExent = MellaZo.ToolExent;

public class StockPanel : BaseGmManage
{
    private GameObject listPanel;
    private StockInfoPanel stockInfo;
    private StockListItem stockItemPrefab;
    private List<StockListItem> stocklist;

    private XmlData config;

    private ButtonExtend btnInfoBack;
    private Text labName;

    private Text labIntoMoney;
    private Text labNowMoney;

    private Text labindexNum;
    private Text labratio;

    private GameObject imgup;
    private GameObject imgdown;

    private ButtonExtend btnBack;
    private Text labBottomTitle;
   
    private PlayerInfo play;

    public override void Init()
    {
        base.Init();
        listPanel = transform.Find("StockList").gameObject;
        stockInfo = transform.Find("StockInfo").gameObject.GetComponent<StockInfoPanel>();

        stockItemPrefab = listPanel.transform.Find("Scroll View/Viewport").Find("Content/StockItem").GetComponent<StockListItem>();
        // The template row stays hidden and is only cloned; each clone is shown on its own.
        stockItemPrefab.HideView();
        stocklist = new List<StockListItem>();
        stockInfo.Init();

        config = new XmlData("DefaultCom");

        labName = transform.Find("Bottom/Text").GetComponent<Text>();
        btnInfoBack= transform.Find("Bottom/Back").GetComponent<ButtonExtend>();
        // The back button and title come from the parent's bottom bar, while btnInfoBack belongs
        // to this panel's own bottom bar.
        btnBack = transform.parent.Find("Bottom/Back").GetComponent<ButtonExtend>();
        labBottomTitle = transform.parent.Find("Bottom/Text").GetComponent<Text>();

        labIntoMoney= listPanel.transform.Find("Head/intoMoney").GetComponent<Text>();
        labNowMoney= listPanel.transform.Find("Head/nowMoney").GetComponent<Text>();

        labindexNum = listPanel.transform.Find("Head/indexNum").GetComponent<Text>();
        labratio = listPanel.transform.Find("Head/ratio").GetComponent<Text>();
        imgdown = listPanel.transform.Find("Head/down").gameObject;
        imgup = listPanel.transform.Find("Head/up").gameObject;

        // Leaving the detail view restores the list and swaps which bottom bar is visible.
        btnInfoBack.onClick_AddListener(()=> {
            stockInfo.HideView();
            listPanel.SetActive(true);
            btnInfoBack.transform.parent.gameObject.SetActive(false);
            btnBack.transform.parent.gameObject.SetActive(true);
        });
    }

    public void RefreshPanelShow()
    {
        if (stockInfo.IsActive())
            stockInfo.RefreshLine();
        RefreshList();
        GetObject<ChangeValuePanel>().RefreshView();

    }

    public void RefreshList()
    {
        if (play == null) play = GetObject<PlayerInfo>();
        List<StockInfo> data = play.stock.GetAllStock();

        float average = play.stock.GetTodayAverage();

        // average is a fraction, so 0.0125 shows as 1.25%. Its sign sets the header colour and
        // arrow, in the same scheme as the rows.
        labratio.text =(average*100).ToString("F2")+"%";
        labindexNum.text = play.stock.GetIndexNum().ToString("F2");
        if (average > 0)
        {
            labratio.color = ConfigColor.red;
            labindexNum.color = ConfigColor.red;
            imgdown.SetActive(false);
            imgup.SetActive(true);
        }
        else if (average == 0)
        {
            labratio.color = ConfigColor.Black;
            labindexNum.color = ConfigColor.Black;
            imgdown.SetActive(false);
            imgup.SetActive(false);
        }
        else
        {
            labratio.color = ConfigColor.greenColor;
            labindexNum.color = ConfigColor.greenColor;
            imgdown.SetActive(true);
            imgup.SetActive(false);
        }

        ClearList();

        float intomoney = 0f;
        float nowmoney = 0f;
        for (int i = 0; i < data.Count; i++)
        {
            StockListItem item = Instantiate(stockItemPrefab.gameObject).GetComponent<StockListItem>();
            item.transform.SetParent(stockItemPrefab.transform.parent, false);
            item.ShowView(); 
            // Each clone gets its own Init so its cached labels and button refer to its own
            // children.
            item.Init();
            item.InitView(config[data[i].id]["name"],data[i].sellPrice, data[i].GetRateOfRise(), data[i].haveNum, data[i].getPrice);
            item.transform.localScale = Vector3.one;
            stocklist.Add(item);
            // index copies i so each click handler opens its own stock rather than the loop's
            // final value.
            int index = i;
            item.btnClick.onClick_AddListener(()=> {
                stockInfo.InitShow(data[index]);
                listPanel.SetActive(false);
                btnBack.transform.parent.gameObject.SetActive(false);
                btnInfoBack.transform.parent.gameObject.SetActive(true);
                GameCenter.Single.homeFrame.SetButton(false);
                labName.text= config[data[index].id]["name"];

            });
            // Cost and market value are totalled in units of ten thousand to match the 万 suffix.
            // For example, 2000 shares at 12.5 add 2.5.
            intomoney += data[index].getPrice * data[index].haveNum*0.0001f;
            nowmoney += data[index].sellPrice * data[index].haveNum * 0.0001f;
        }

        labIntoMoney.text = "投入资金:" + intomoney.ToString("F2")+"万";
        labNowMoney.text = "当前资产:" + nowmoney.ToString("F2") +"万";
    }

    public override void ShowView()
    {
        base.ShowView();
        // Opening always starts on the list. The detail view is hidden before the refresh, so
        // RefreshPanelShow does not redraw its chart.
        stockInfo.HideView();
        RefreshPanelShow();
        listPanel.SetActive(true);
        btnInfoBack.transform.parent.gameObject.SetActive(false);

        labBottomTitle.text = "考拉交易所";
        // The shared back button is rebound on every show, with old handlers cleared, so it closes
        // this panel.
        btnBack.onClick_RemoveAllListener();
        btnBack.onClick_AddListener(()=> {
            btnBack.transform.parent.gameObject.SetActive(true);
            HideView();
        });
        btnBack.transform.parent.gameObject.SetActive(true);


    }

    /// <summary>
    /// Destroys every row RefreshList created. The template is not in stocklist, so it survives.
    /// </summary>
    public void ClearList()
    {
        for (int i = 0; i < stocklist.Count; i++)
            UnityEngine.Object.Destroy(stocklist[i].gameObject);
        stocklist.Clear();
    }

    public override void HideView()
    {
        base.HideView();
        // Hiding also hides the shared bottom bar and turns the home-frame and invest-panel
        // buttons back on. Opening a detail view turns the home-frame buttons off.
        btnBack.transform.parent.gameObject.SetActive(false);
        GameCenter.Single.homeFrame.SetButton(true);
        GameCenter.Single.investPanel.SetButtonPanel(true);
    }
}

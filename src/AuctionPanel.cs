/*
 * Runs a timed auction of the player's lots, and the same panel also serves as a storeroom list of
 * owned collectibles. ShowView uses the game day to decide whether the sale is open;
 * InitAuctionShow then rebuilds the rows and opens the first lot still in state 0. Simulated rival
 * bids come from chained coroutines in OtherWantBuy, and the player's raises come from each row's
 * click action. When a lot closes, its outcome is written into the lot data and InitAuctionShow
 * runs again to open the next lot. isOver carries a closing across these rebuilds so the end
 * message is posted after the last lot, and InitCollect reuses the same rows in storeroom mode,
 * marked by isCollect.
 */
using DG.Tweening;
using MellaZo;
using SaveDataPacket;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AuctionPanel : BaseGmManage
{

    public ItemManage<AuctionItem> auctionItem;
    private ButtonExtend btnBack;

    private Text labTitle;
    private Text labInfo;
    private Text labBottomTitile;

    private PlayerInfo play;

    private XmlData xmldata;
    private XmlData xmlValue;

    /// <summary>
    /// Raise per bid as a percentage of the start price, read from auction_raise; for example, 10
    /// means each raise adds 10% of the start price.
    /// </summary>
    private int addValue;
    /// <summary>
    /// Holds the pending rival-raise timer so that a player raise can cancel it.
    /// </summary>
    private Coroutine bidAction;

    /// <summary>
    /// Holds two bounds, split on ';', for the random number of rival raises a lot receives.
    /// </summary>
    private string[] auction_bid;

    public BuildChangeSllot sllotPanel { get; private set; }
    public override void RefreshView()
    {
        base.RefreshView();
        // In storeroom mode the storeroom list is rebuilt instead of the auction.
        if(isCollect)
        {
            InitCollect();
            return;
        }
       // Days 10 and 25 are still open, as in ShowView.
       if(play.GameTime().Day > 10&& play.GameTime().Day < 15 || play.GameTime().Day>25)
        {
            btnStart.transform.GetChild(0).GetComponent<Text>().text = "拍卖准备中";
            btnStart.interactable = false;
        }
        else if (play.GameTime().Day == 1 || play.GameTime().Day == 15)
        {
            ShowView();
        }
    }

    private ButtonExtend btnStart;
    /// <summary>
    /// Holds the first rival timer of a newly opened lot and the timer that closes a lot as lost;
    /// the click action stops it.
    /// </summary>
    private Coroutine tempTick;
    private Toggle toggle;
    private Text labDes;
    public override void Init()
    {

        base.Init();
        btnBack = transform.parent.Find("Bottom/Back").GetComponent<ButtonExtend>();
        labBottomTitile = transform.parent.Find("Bottom/Text").GetComponent<Text>();
        labTitle = transform.Find("Image/Text").GetComponent<Text>();
        labInfo = transform.Find("Image/info").GetComponent<Text>();
        toggle = transform.Find("Image/Toggle").GetComponent<Toggle>();
        btnStart = transform.Find("btnStart").GetComponent<ButtonExtend>();
        labDes = transform.Find("dec").GetComponent<Text>();
        toggle.onValueChanged.AddListener((bool bo)=>
        {
            play.setting.AuctionAttion = bo;
        });
        auctionItem = new ItemManage<AuctionItem>(transform.Find("Scroll View/Viewport/Content").Find("AuctionItem").GetComponent<AuctionItem>());
        auctionItem.prefabItem.HideView();

        xmldata = new XmlData("Auction");
        xmlValue = new XmlData("DefaultValue");
        addValue = MyConvert.StringToInt(xmlValue["auction_raise"]["value"]);
        auction_bid = xmlValue["auction_bid"]["value"].Split(';');

        btnStart.onClick_AddListener(() =>
          {
              InitAuctionShow();
          });
        sllotPanel = transform.parent.Find("ChangeSllot").GetComponent<BuildChangeSllot>();
    }

    public override void ShowView()
    {
        isCollect = false;
        if (play==null)
        {
            play = GetObject<PlayerInfo>();
        }
        labTitle.text = "拍卖会";
        transform.Find("Image").gameObject.SetActive(true);
        toggle.gameObject.SetActive(true);
        toggle.isOn = play.setting.AuctionAttion;
        // The sale windows are days 1–10 and 15–25. After day 25 the text names next month's 1–10
        // window, and days 11 to 25 show this month's 15–25 window.
        if (play.GameTime().Day <= 10)
        {

            labInfo.text = "" + play.GameTime().Month + "月1号-" + play.GameTime().Month + "月10号";
        }
        else if (play.GameTime().Day >25)
        {
            labInfo.text = "" + play.GameTime().AddMonths(1).Month + "月1号-" + play.GameTime().AddMonths(1).Month + "月10号";
        }
        else
        {
            labInfo.text = "" + play.GameTime().Month + "月15号-" + play.GameTime().Month + "月25号";
        }

        //新增底部说明导航，保持首页的说明
        btnBack.transform.parent.gameObject.SetActive(true);
        labBottomTitile.text = "拍卖会";
        GameCenter.Single.homeFrame.SetButton(false);
        btnBack.onClick_RemoveAllListener();
        // Listeners are replaced on every show, so only one hide handler is attached.
        btnBack.onClick_AddListener(() =>
        {
            btnBack.transform.parent.gameObject.SetActive(true);
            HideView();
        });
        base.ShowView();

        #region 检测拍卖时间和拍品状态

        // This uses the same closed-day test as RefreshView: the start button is shown disabled,
        // the list is hidden, and nothing else runs.
        if (play.GameTime().Day > 10 && play.GameTime().Day < 15 || play.GameTime().Day > 25)
        {
            btnStart.transform.GetChild(0).GetComponent<Text>().text = "拍卖准备中";
            labDes.gameObject.SetActive(false);
            btnStart.interactable = false;
            btnStart.gameObject.SetActive(true);
            transform.Find("Scroll View").gameObject.SetActive(false);
            return;
        }
        else
        {
            // If any lot has left state 0, the sale was already started, so RefreshStateToOver is
            // called and the list resumes directly without the start button.
            for (int index = 0; index < play.auction.Data.Items.Count; index++)
            {
                if (play.auction.Data.Items[index].State!=0)
                {
                    play.auction.RefreshStateToOver();
                    InitAuctionShow();
                    return;
                }
            }
            btnStart.transform.GetChild(0).GetComponent<Text>().text = "开始拍卖";
            labDes.gameObject.SetActive(true);
            labDes.text = "\n拍卖中途离场将视为放弃本次拍卖";
            labDes.fontSize = 40;

            btnStart.interactable = true;
            btnStart.gameObject.SetActive(true);
            transform.Find("Scroll View").gameObject.SetActive(false);
        }
        #endregion
    }
    public void InitAuctionShow()
    {
        btnStart.gameObject.SetActive(false);
        labDes.gameObject.SetActive(false);
        transform.Find("Scroll View").gameObject.SetActive(true);
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }
        /// 为什么不使用行项目的attack start 中计时，因为面板打开后会重新实例化所有的item，重置其状态

        auctionItem.HideAll();
        int lastIndex = 0;
        for (int index = 0; index < play.auction.Data.Items.Count; index++)
        {
            //需要判断流程，我是先从信息库拿数据//
            AuctionItem row = auctionItem.Instantiate();
            int bidNum = 0;//出价次数
            AuctionitemData data = play.auction.Data.Items[index];
            string name = play.auction.auctionConfig[data.Id]["name"];
            string info = play.auction.auctionConfig[data.Id]["desc"];
            info = info+ "\n魅力值:" +play.auction.auctionConfig[data.Id]["addcharm"];
            // The start price scales the configured price by Range as a percentage; for example,
            // price 1000 and Range 80 give 800.
            float price = MyConvert.StringToInt(play.auction.auctionConfig[data.Id]["price"]);
            price *= data.Range * 0.01f;
            string icon = play.auction.auctionConfig[data.Id]["icon"];
            row.InitAuctionPanel(GameCenter.Single.LoadAuctionIcon(icon), name, info, price,data, () =>
            {
                // This first check uses only the start price; a raise is checked again below
                // against the raised amount.
                if (play.GetAllUseMoney() < price)
                {
                    ObjectManage.GM.GetObject<HintPanel>().ShowHint("", "个人资金不足，可从公司资金中转出到个人资金", new string[] { "确定" }, () =>
                    {
                        ObjectManage.GM.GetObject<HintPanel>().HideView();
                    });
                    return;
                }

                if (data.State == 4)//他人出价后，玩家加价
                {
                    //计算加价后的出价
                    float bidNow = price + price * addValue * (data.BidNum + 1) * 0.01f;
                    if (play.GetAllUseMoney() < bidNow)
                    {
                        ObjectManage.GM.GetObject<HintPanel>().ShowHint("", "个人资金不足，可从公司资金中转出到个人资金", new string[] { "确定" }, () =>
                        {
                            ObjectManage.GM.GetObject<HintPanel>().HideView();
                        });
                        return;
                    }
                    data.BidNum++;
                    // bidNum is the rival-raise target captured from this loop pass and set when
                    // the lot opened. Raising it together with BidNum keeps the gap between them
                    // the same, so each player raise earns one more rival raise, and the player
                    // wins only by raising after the rivals' last raise.
                    bidNum++;
                    data.State = 3;
                    row.SetFinel(bidNow);//最终价格是下一个价格
                    if (bidAction != null)
                    {
                        StopCoroutine(bidAction);
                    }
                }

                row.SetButtonText(data.State);
                row.StartTween();
                // If rivals still have raises left, a rival answers in about 3 to 4 seconds;
                // otherwise the lot closes after 4 seconds at the player's bid.
                if (bidNum > data.BidNum)
                {
                    bidAction = StartCoroutine(StartTickCount(() =>
                    {   /// 出价显示出价后面板； 调用协程等待时间  在父物体的协程里等待，行项目广播事件，这个物体响应
                        OtherWantBuy(data, row, price, bidNum);

                    }, RandomTool.GetRandom(3000, 4000) * 0.001f));
                }
                else
                {
                    /// 出价显示出价后面板； 调用协程等待时间  在父物体的协程里等待，行项目广播事件，这个物体响应
                    bidAction = StartCoroutine(StartTickCount(() =>
                    {   float bidNow = price + price * addValue * data.BidNum * 0.01f;
                        // Payment happens only when the item closes. If UseMoney fails the item
                        // is lost and the round moves on.
                        if (play.UseMoney(bidNow))
                        {
                            play.AddCollect(data.Id, 1);
                            data.State = 1;
                            row.SetButtonText(data.State);
                            //如果玩家竞拍到了
                            row.SetFinel(bidNow, true);
                        }
                        else
                        {
                            data.State = 2;
                        }
                        //竞拍结束
                        isOver = true;
                        // Rebuilding opens the next state-0 lot, since this lot is no longer in
                        // state 0.
                        InitAuctionShow();
                    }, 4));
                }
                // Stops the opening rival timer or a pending loss, so that only the timer
                // scheduled above decides the lot.
                StopCoroutine(tempTick);
            });


            //如果该拍品已经结束，刷新最终价格
            if (data.State != 0 && data.State != 5)
            {
                row.SetFinel(price + price * addValue * data.BidNum * 0.01f, true);
            }

            //需要找到一个未开拍物品    进入拍卖
            if (data.State == 0)
            {
                // This sets the same local that this row's click action captured, so the random
                // target also governs the raises that follow a player bid.
                bidNum = RandomTool.GetRandom(MyConvert.StringToInt(auction_bid[0]), MyConvert.StringToInt(auction_bid[1]));

                data.State = 4;
                data.BidNum = 0;
                row.SetFinel(price);
                row.SetButtonText(4);
                //启动自己身上的等待机制
                //文字显示当前价格
                row.StartTween();
                /// 出价显示出价后面板； 调用协程等待时间  在父物体的协程里等待，行项目广播事件，这个物体响应
                tempTick = StartCoroutine(StartTickCount(() =>
                {
                    OtherWantBuy(data, row, price, bidNum);

                }, RandomTool.GetRandom(3000, 4000) * 0.001f));
                // The break leaves later lots without rows until this one closes and the list is
                // rebuilt.
                break;
            }
            lastIndex = index;
        }

        // lastIndex is set only on passes that do not break, so with two or more lots it reaches
        // the last index only when no lot was left in state 0. isOver limits the message to a
        // rebuild that follows a closing.
        if(lastIndex== play.auction.Data.Items.Count-1&&isOver)
        {
            isOver = false;
            play.message.addMessage("本次拍卖到此结束", MessageType.Auction, "", null);
        }
    }

    /// <summary>
    /// Each call is one rival raise: BidNum grows by one and the shown price follows it, so 800
    /// with addValue 10 and BidNum 1 gives 880. While the target bidNum is above BidNum, another
    /// raise follows in about 4 to 5 seconds. Once the target is reached, the lot closes as lost
    /// after 4.5 to 5 seconds unless a player raise stops that timer first.
    /// </summary>
    public void OtherWantBuy(AuctionitemData data, AuctionItem item, float price, int bidNum)
    {
        data.State = 4;
        data.BidNum++;
        item.SetFinel(price + price * addValue * data.BidNum * 0.01f);
        item.StartTween();
        item.SetButtonText(data.State);
        //其他玩家继续加价
        if (bidNum > data.BidNum)
        {
            bidAction = StartCoroutine(StartTickCount(() =>
            {   
                OtherWantBuy(data, item, price, bidNum);

            }, RandomTool.GetRandom(4000, 5000) * 0.001f));
        }
        else//其他玩家没有出价之后，已成交
        {
            tempTick = StartCoroutine(StartTickCount(() =>
            {
                Debug.Log("without Auction");
                data.State = 2;
                item.SetButtonText(data.State);
                item.SetFinel(price + price * addValue * data.BidNum * 0.01f, true);
                isOver = true;
                InitAuctionShow();
            }, RandomTool.GetRandom(4500, 5000) * 0.001f));
        }
    }

    /// <summary>
    /// Waits the given number of seconds in scaled game time and then runs the action; stopping the
    /// coroutine before then skips the action.
    /// </summary>
    IEnumerator StartTickCount(UnityEngine.Events.UnityAction action, float time)
    {
        yield return new WaitForSeconds(time);
        action.Invoke();
    }


    public void InitCollect()
    {
        isCollect = true;
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }
        sllotPanel.OnHideViewCallback(InitCollect);
        labInfo.text = "";
        auctionItem.HideAll();
        labTitle.text = "储物间";
        transform.Find("Image").gameObject.SetActive(false);
        toggle.gameObject.SetActive(false);
        bool isSet = false;
        foreach (var pair in play.collect.packet)
        {
            // Entries with a count of zero are skipped. isSet records that at least one row was
            // made, which hides the empty-storeroom text.
            if (pair.Value.Num >0)
            {
                AuctionItem row = auctionItem.Instantiate();
                string info = play.auction.auctionConfig[pair.Value.Itemid]["desc"];
                info = info + "\n魅力值:" + play.auction.auctionConfig[pair.Value.Itemid]["addcharm"];
                string name = play.auction.auctionConfig[pair.Value.Itemid]["name"];
                string usable = play.auction.auctionConfig[pair.Value.Itemid]["usable"];
                string icon = play.auction.auctionConfig[pair.Value.Itemid]["icon"];
                // The use button shows only when the configured usable field is "1"; a click uses
                // one item and rebuilds the list so the count updates.
                row.InitCollect(GameCenter.Single.LoadAuctionIcon(icon), name, info,(int)pair.Value.Num, usable=="1",()=>
                {
                    play.UseCollect(pair.Value.Itemid,1);
                    InitCollect();
                });
                isSet = true;
            }
        }
        labDes.gameObject.SetActive(!isSet);
        labDes.text = "储藏间为空";
        labDes.fontSize = 74;
        btnStart.gameObject.SetActive(false);
        transform.Find("Scroll View").gameObject.SetActive(true);

        //新增底部说明导航，保持首页的说明
        btnBack.transform.parent.gameObject.SetActive(true);
        labBottomTitile.text = "储物间"; 
        GameCenter.Single.homeFrame.SetButton(false);
        btnBack.onClick_RemoveAllListener();
        btnBack.onClick_AddListener(() =>
        {
            btnBack.transform.parent.gameObject.SetActive(true);
            HideView();
        });

        base.ShowView();
    }

    private bool isCollect;
    private void OnDisable()
    {
    }

    bool isOver = false;
    public override void HideView()
    {
        // Turns the home frame buttons back on after ShowView and InitCollect switched them off,
        // and enables the investment panel's buttons.
        base.HideView();
        btnBack.transform.parent.gameObject.SetActive(false);
        GameCenter.Single.homeFrame.SetButton(true);
        GameCenter.Single.investPanel.SetButtonPanel(true);
    }
}

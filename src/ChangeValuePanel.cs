/*
 * A reusable popup for picking a number with buttons and a slider, then acting on it on confirm.
 * Init finds the child widgets once and wires every control to the delegate fields. Each Show
 * method then reassigns those delegates for one mode: moving money into or out of a company,
 * buying or selling a stock, or choosing days for the time machine. SetNum clamps the value and
 * syncs the slider. OnChangeValue maps a dragged slider position back to a value, SetTotalMoney
 * redraws the totals, and OnConfirm applies the result. So one Show method must run before the
 * buttons or slider are used, or the delegates are still null.
 */
using System;
using MellaZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
/// <summary>
/// 操作数值面板
/// 包括了交易股票的数值显示
/// </summary>
public class ChangeValuePanel : PopupUIbase {
    //显示数值的文本
    Text labTitle,labNum,labTotal;
    //公司信息显示界面
    GameObject Commpanylab;
    Text labNow, labOver, labRatio,labInfo;
    /// <summary>
    /// Each of these four buttons starts repeating on press and stops on release; their step sizes
    /// come from numofOne and numofTen.
    /// </summary>
    ButtonExtend btnMinus10, btnMinus1, btnAdd1, btnAdd10;//按钮
    /// <summary>
    /// Step sizes are rewritten by every Show method: 1 and 10 for money and days, 100 and 1000 for
    /// stock shares.
    /// </summary>
    int numofOne = 1;//单次添加数值
    int numofTen = 10;
    ScrollBarExtend sbChange;//滑块
    ButtonExtend btnCancel, btnOk;
    /// <summary>
    /// Handle of the repeating add/subtract loop. It is non-null only while a button is held, and
    /// is cleared on release or when the panel is disabled.
    /// </summary>
    TimeAction ChangeNum;//加减事件
    /// <summary>
    /// Prefix placed before the total in DefaultSetTotalMoney and ShowRaw; ShowRaw sets it to the
    /// total-price label.
    /// </summary>
    string labConent = "";//数值面板标签，方便其他地方复用

    /// <summary>
    /// In the money modes this counts units of price (10000 each), which is why it is shown with
    /// the 万 suffix.
    /// </summary>
    long num;//当前变化数值
    double price;//单价
    double total;

    UnityAction<float> OnChangeValue;//拉动滑块后发生变化
    UnityAction OnConfirm;//点击确定后发生的事件

    public UnityAction OnRefresh;//刷新事件
    /// <summary>
    /// Adds a signed step to num, clamps it to the mode's range and refreshes labels and slider;
    /// each Show method rebuilds it with that mode's upper bound.
    /// </summary>
    UnityAction<int> SetNum;//记录界面数据的变化数值
    public int showtype = 0;//界面显示样式
    /// <summary>
    /// Recomputes total from an amount and redraws the labels for the current mode.
    /// </summary>
    UnityAction<double> SetTotalMoney;//设置花费的金额
    public override void Init()
    {
        base.Init();
        ObjectManage.GM.AddGameObject(this);//引用初始化
        labTitle = transform.Find("title").GetComponent<Text>();
        labNum = transform.Find("Num").GetComponent<Text>();
        labTotal = transform.Find("Total").GetComponent<Text>();
        btnMinus1 = transform.Find("Minus1").GetComponent<ButtonExtend>();
        btnMinus10 = transform.Find("Minus10").GetComponent<ButtonExtend>();
        btnAdd1 = transform.Find("Add1").GetComponent<ButtonExtend>();
        btnAdd10 = transform.Find("Add10").GetComponent<ButtonExtend>();
        btnCancel = transform.Find("Cancel").GetComponent<ButtonExtend>();
        btnOk = transform.Find("OK").GetComponent<ButtonExtend>();
        Commpanylab = transform.Find("Commpany").gameObject;
        labNow = Commpanylab.transform.Find("now").GetComponent<Text>();
        labOver = Commpanylab.transform.Find("over").GetComponent<Text>();
        labRatio = Commpanylab.transform.Find("ratio").GetComponent<Text>();
        sbChange = transform.Find("Scrollbar").GetComponent<ScrollBarExtend>();
        labInfo = transform.Find("info").GetComponent<Text>();
        //按钮函数绑定
        OnClickMaskCallback(() => { });
        // The first step is applied at once on press. Only then is a repeating loop started with
        // the same step, so one click changes the value exactly once.
        btnAdd1.OnPointDown.AddListener(() =>
        {
            SetNum(numofOne);//增加
            // A loop is already running from another held button, so no second loop is started;
            // otherwise the first handle would be overwritten and could never be cleared.
            if (ChangeNum != null)
            {
                return;
            }
            //自动执行逻辑，第一次点击延迟较长，后来的连续点击延迟较短
            ChangeNum = TickManage.DeaultTick.InvokeLoop((object o) =>
            {
                SetNum(numofOne);
            }, 500, 50);
        });
        btnAdd10.OnPointDown.AddListener(() =>
        {
            SetNum(numofTen);
            if (ChangeNum != null)
            {
                return;
            }
            ChangeNum = TickManage.DeaultTick.InvokeLoop((object o) =>
            {
                SetNum(numofTen);
            }, 500, 50);
        });
        btnMinus1.OnPointDown.AddListener(() =>
        {
            SetNum(-numofOne);
            if (ChangeNum != null)
            {
                return;
            }
            ChangeNum = TickManage.DeaultTick.InvokeLoop((object o) =>
            {
                SetNum(-numofOne);
            }, 500, 50);


        });
        btnMinus10.OnPointDown.AddListener(() =>
        {
            SetNum(-numofTen);
            if (ChangeNum != null)
            {
                return;
            }
            ChangeNum = TickManage.DeaultTick.InvokeLoop((object o) =>
            {
                SetNum(-numofTen);
            }, 500, 50);

        });

        // Releasing any of the four buttons clears the single shared loop handle, whichever button
        // started it.
        btnAdd1.OnPointUp.AddListener(() =>
        {
            //取消定时操作
            TickManage.DeaultTick.ClearInvoke(ChangeNum);
            ChangeNum = null;
        });
        btnAdd10.OnPointUp.AddListener(() =>
        {
            TickManage.DeaultTick.ClearInvoke(ChangeNum);
            ChangeNum = null;
        });
        btnMinus1.OnPointUp.AddListener(() =>
        {
            TickManage.DeaultTick.ClearInvoke(ChangeNum);
            ChangeNum = null;
        });
        btnMinus10.OnPointUp.AddListener(() =>
        {
            TickManage.DeaultTick.ClearInvoke(ChangeNum);
            ChangeNum = null;
        });
        // Only user drags are forwarded. SetNum itself writes sbChange.value, and without this
        // check that write would feed back into OnChangeValue and recompute num from the rounded
        // slider position.
        sbChange.onValueChanged.AddListener((float value) =>
        {
            if (sbChange.isDrag)
            {
                OnChangeValue(value);
            }
        });
        sbChange.value = 0;
        btnCancel.onClick_AddListener(() =>
        {
            HideView();
        });
        btnOk.onClick_AddListener(() =>
        {
            // OnConfirm is whatever the last Show method installed.
            OnConfirm();
            HideView();
        });
        // The panel starts hidden until a Show method fills it for a mode.
        HideView();
        labTotal.gameObject.SetActive(true);
    }

    private void OnEnable()
    {
        // Slider widgets are resolved in Init, so this guards an enable that happens before Init.
        if (sbChange != null)
        {
            sbChange.value=0;
        }
    }

    /// <summary>
    /// Sets the panel up for moving personal money into a company in steps of 10000. The company
    /// receives the amount minus its intoFee percentage.
    /// </summary>
    public  void ShowIntoMoney(Company com) {
        num = 0;//数值归0
        //界面显示设置
        labTitle.text = "转入";
        labInfo.gameObject.SetActive(true);
        numofOne = 1;
        numofTen = 10;
        btnAdd1.transform.GetChild(0).GetComponent<Text>().text = "+1";
        btnAdd10.transform.GetChild(0).GetComponent<Text>().text = "+10";
        btnMinus1.transform.GetChild(0).GetComponent<Text>().text = "-1";
        btnMinus10.transform.GetChild(0).GetComponent<Text>().text = "-10";
        PlayerInfo player = GetObject<PlayerInfo>();
        price = 10000;//单价默认为1万
        labTotal.text = "";
        Commpanylab.SetActive(true);//显示公司信息
        //显示总价设置
        SetTotalMoney = (double num) =>
        {
            total = num;
            // labNow shows company and personal money before the move, one per line; labOver shows
            // them after it.
            labNow.text = com.money.ToUnitString("") + "\n" + player.flowMoney.ToUnitString("");
            // Example: total 30000 and intoFee 2 give the company 30000*98*0.01 = 29400, while the
            // player is shown 30000 less.
            labOver.text = (com.money + total * (100 - com.intoFee) * 0.01).ToUnitString("") + "\n" + (player.flowMoney - total).ToUnitString("");
            labRatio.text = com.intoFee + "%";
        };
        OnConfirm = () => {
            //转入到公司账户
            if (!player.UseMoney(total))
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "个人资金不足，可从公司资金中转出到个人资金", new string[] { "确定" }, new UnityAction[] { () =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                } });
                return;
            }
            com.GetMoney(total * (100 - com.intoFee) * 0.01);
            HideView();
        };
        //设置数值变化
        SetNum = (int i) => {
            num += i;
            //设置取值范围
            if (num < 0)
            {
                num = 0;
            }
            // Upper bound in whole units, truncated. For example, 25600 usable gives (int)(2.56) =
            // 2, so num stays in [0, 2].
            int maxValue = (int)(player.GetAllUseMoney() / price);
            if (num >maxValue)
            {
                num = maxValue;
            }
            SetTotalMoney(num * price);
            labNum.text = num.ToString() + "万";
            // When the bound is 0 the slider is left alone, avoiding a division by zero.
            if (maxValue != 0)//由于计算问题，滑块需要根据变化数值变化
            {
                sbChange.value = (float)num / maxValue;
            }
        };

        labNum.text = num.ToString() + "万";
        OnRefresh =()=>{
            SetTotalMoney(num * price);
        };
        //滑块被拉到后执行的逻辑
        OnChangeValue = (float value) =>
        {
            // The slider fraction scales the same usable-money bound as SetNum, truncated. For
            // example, value 0.5 with 25600 usable gives num 1.
            num = (int)(player.GetAllUseMoney() / price * value);
            SetTotalMoney(num * price);
            labNum.text = num.ToString() + "万";
        };
        SetTotalMoney(num*price);
        ShowView();//界面显示
    }
    /// <summary>
    /// 同上，基本相似
    /// </summary>
    /// <param name="com"></param>
    public void ShowOutMoney(Company com)
    {
        num = 0;
        labTitle.text = "转出";
        labInfo.gameObject.SetActive(true);
        numofOne = 1;
        numofTen = 10;
        labTotal.text = "";
        Commpanylab.SetActive(true);
        btnAdd1.transform.GetChild(0).GetComponent<Text>().text = "+1";
        btnAdd10.transform.GetChild(0).GetComponent<Text>().text = "+10";
        btnMinus1.transform.GetChild(0).GetComponent<Text>().text = "-1";
        btnMinus10.transform.GetChild(0).GetComponent<Text>().text = "-10";

        PlayerInfo player = GetObject<PlayerInfo>();
        price = 10000;
        SetTotalMoney = (double num) => 
        {
            total = num;
            labNow.text = com.money.ToUnitString("") + "\n" + player.flowMoney.ToUnitString("");
            // Example: total 20000 and outFee 5 leave the company 20000 poorer and add
            // 20000*95*0.01 = 19000 to personal money.
            labOver.text = (com.money - total).ToUnitString("") + "\n" + (player.flowMoney + total * (100 - com.outFee) * 0.01).ToUnitString("");
            labRatio.text = com.outFee + "%";
        };
        OnConfirm=()=>{
            //转出至个人账户
            if (total > com.money)
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "公司资金不足，无法转出", new string[] { "确定" }, new UnityAction[] { () =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                } });
                return;
            }
            com.UseMoney(total);
            player.GetMoney(total * (100 - com.outFee) * 0.01);
            HideView();
        };
        //设置数值变化
        SetNum = (int i) =>
        {
            num += i;
            //设置取值范围
            if (num < 0)
            {
                num = 0;
            }
            // The range is bounded by company money here, not by personal money.
            int maxValue = (int)(com.money / price);
            if (num > maxValue)
            {
                num = maxValue;
            }
            SetTotalMoney(num * price);
            labNum.text = num.ToString() + "万";
            if (maxValue != 0)
            {
                sbChange.value = (float)num / maxValue;
            }
        };
        OnChangeValue = (float value) =>
        {
            num = (int)(com.money / price * value);
            SetTotalMoney(num * price);
            labNum.text = num.ToString() + "万";
        };
        labNum.text = num.ToString() + "万";
        OnRefresh = () =>
        {
            SetTotalMoney(num * price);
        };
        SetTotalMoney(num*price);
        ShowView();
    }

    /// <summary>
    /// 股票交易的数值变化
    /// </summary>
    /// <param name="name">标题</param>
    /// <param name="stock">对应股票</param>
    /// <param name="isSell">是否为出售</param>
    public void ShowRaw(string name, StockInfo stock, bool isSell = false)
    {
        new XmlData("DefaultValue");//引入外部数据
        Commpanylab.SetActive(false);//不显示公司信息
        // Unlike the money modes, the summary is written into labTotal as unit price plus total,
        // because the company labels are hidden.
        SetTotalMoney = (double money) =>
        {
            total = money;
            labTotal.text = "单价:" + price.ToString("F2");
            labTotal.text += "\n" + labConent + money.ToUnitString("");
        };
        num = 0;
        showtype = 1;
        labConent = "总价:";
        numofOne = 100;
        numofTen = 1000;
        btnAdd1.transform.GetChild(0).GetComponent<Text>().text = "+100";
        btnAdd10.transform.GetChild(0).GetComponent<Text>().text = "+1000";
        btnMinus1.transform.GetChild(0).GetComponent<Text>().text = "-100";
        btnMinus10.transform.GetChild(0).GetComponent<Text>().text = "-1000";

        PlayerInfo player = GetObject<PlayerInfo>();
        OnConfirm = () =>
        {
            //根据是否出售或购入决定
            if (!isSell)
            {
                // Affordability is re-checked against current usable money before anything is
                // spent.
                if (total > player.GetAllUseMoney())
                {
                    ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "个人资金不足，可从公司资金中转出到个人资金", new string[] { "确定" }, new UnityAction[] { () =>
                    {
                        ObjectManage.GM.GetObject<HintPanel>().HideView();
                    } });
                    return;
                }
                player.UseMoney(total);
            }
            else
            {
                // Sell proceeds lose the stock_fee percentage. For example, a total of 5000 with
                // fee 5 pays 5000*95*0.01 = 4750.
                player.GetMoney(total * (100 - (new XmlData("DefaultValue")["stock_fee"]["value"]).StringToInt()) * 0.01);
            }
            //成功出售的逻辑
            stock.BuyOrSellStock(isSell?-num:num);
            if(GameCenter.Single.investPanel.IsActive()){
                GameCenter.Single.investPanel.RefreshView();
            }
        };
        //设置数值变化
        SetNum = (int i) => {
            //如果是出售,则最大取值为股票数量
            num += i;
            if (num < 0)
            {
                num = 0;
            }
            long maxValue = 0;
            if (isSell)
            {
                maxValue = stock.haveNum;
            }
            else
            {//购入则根据资金数量计算
                // The buy limit is the number of whole shares affordable. For example, 1050 usable
                // at price 100 gives Math.Floor(10.5) = 10.
                maxValue = (long)Math.Floor(player.GetAllUseMoney() / stock.sellPrice);
            }
            if (num > maxValue)
            {
                num = maxValue;
            }
            SetTotalMoney(num * price);
            labNum.text = num.ToUnitString("");
            if (maxValue != 0)
            {
                sbChange.value = (float)num / maxValue;
            }
        };
        labTitle.text = name;
        //根据滑块变化
        OnChangeValue = (float value) =>
        {
            long maxValue = 0;
            if (isSell)
            {
                maxValue = stock.haveNum;
            }
            else
            {
                maxValue = (long)Math.Floor(player.GetAllUseMoney() / stock.sellPrice);
            }
            // The result is cast to int even though the bound is a long.
            num =(int)(maxValue*value);
            SetTotalMoney(num * price);
            labNum.text = num.ToUnitString("");
        };
        labNum.text = num.ToUnitString("");
        // Re-reads sellPrice before recomputing, so an external OnRefresh call keeps the total in
        // step with a changing price; it is called once below to set the initial price.
        OnRefresh = () => {
            //更新股票单价
            price = stock.sellPrice;
             SetTotalMoney(num * price);
        };
        OnRefresh();
        ShowView();
    }
    /// <summary>
    /// Alternative summary writer that shows only the labConent prefix and the amount, without a
    /// unit price.
    /// </summary>
    public void DefaultSetTotalMoney(double money) {
        total = money;
        labTotal.text = labConent + money.ToUnitString("");
    }


    public void StockSetTotalMoney(double money) {

    }


    /// <summary>
    /// Stops any running repeat loop when the panel goes away, so a button released while hidden
    /// cannot leave it running. labInfo is hidden here and only the money modes turn it back on.
    /// </summary>
    public void OnDisable()
    {
        TickManage.DeaultTick.ClearInvoke(ChangeNum);
        if (labInfo != null)
        {
            labInfo.gameObject.SetActive(false);
        }
        ChangeNum = null;
    }

    /// <summary>
    /// 选择回溯界面
    /// </summary>
    public void ShowSetBackTime() {
        Commpanylab.SetActive(false);//不显示公司信息
        int num = 0;
        showtype = 1;
        labTitle.text = "时间机器";
        labTotal.text = "回溯天数:";
        numofOne = 1;
        numofTen = 10;
        btnAdd1.transform.GetChild(0).GetComponent<Text>().text = "+1";
        btnAdd10.transform.GetChild(0).GetComponent<Text>().text = "+10";
        btnMinus1.transform.GetChild(0).GetComponent<Text>().text = "-1";
        btnMinus10.transform.GetChild(0).GetComponent<Text>().text = "-10";

        PlayerInfo player = GetObject<PlayerInfo>();
        OnConfirm = () =>
        {
            player.GotoTenDayLast(num);
            GameCenter.Single.RefeshView();//刷新主界面
        };
        SetNum = (int i) => {
            num += i;
            if (num < 0)
            {
                num = 0;
            }
            int maxValue = player.GetBankDays();
            if (num > maxValue)
            {
                num = maxValue;
            }
            labNum.text = num.ToString();
            if (maxValue != 0)
            {
                sbChange.value = (float)num / maxValue;
            }
        };
        OnChangeValue = (float value) =>
        {
            long maxValue = player.GetBankDays();
            num = (int)(maxValue * value);
            labNum.text = num.ToString();
        };
        labNum.text = num.ToString();
        // Empty, because nothing here depends on a changing price.
        OnRefresh = () =>
        {

        };
        OnRefresh();
        ShowView();
    }
}

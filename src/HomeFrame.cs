/*
 * Runs the top bar of the main screen: date, fixed and flow money, charm, difficulty, the
 * scrolling message line with its progress bar, and the five tab buttons. Each tab hides all
 * GameCenter panels, shows the panel with its index and moves the highlight through InitButtons.
 * PlayerInfo's money events feed SetFixedMoney and SetFlowMoney, which count the label toward the
 * new amount in a coroutine, one step per frame. SetDayChange compares each new date with the last
 * one set, rolls the day and month digits and fades the year with DOTween.
 */
using DG.Tweening;
using MellaZo;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class HomeFrame : BaseGmManage
{
    #region 属性
    //年
    Text labyear;
    //月
    Text labmonth;
    //日
    Text labday;
    //资金
    Text labFiexdMoney;
    //流动资金
    Text labFlowMoney;
    //魅力
    Text labCharm;

    //跑马灯
    public RollLabel rolllabel;


    //新闻--公司
    ButtonExtend btnCommpany;

    //新闻--股市
    ButtonExtend btnStock;
    //新闻--成就
    ButtonExtend btnSAndT;
    //新闻--公告
    ButtonExtend btnbar;

    //新闻--投资
    ButtonExtend btnInvestPanel;

    //点击上方到公告页面
    ButtonExtend btnGotoBar;

    ButtonExtend btnTime;

    //进度条贴图
    Image imgLine;

    GameObject line;

    Text labDifficult;

    bool timeFalg;
    int tick;
    #endregion
    #region 方法
    public void SetHeadMessage(string text)
    {
        rolllabel.SetRollLabel(text, 10f);
    }

    public override void Init()
    {
        base.Init();
        labmonth = transform.Find("Head/Broad/Time/Month").GetComponent<Text>();
        labday = transform.Find("Head/Broad/Time/Day").GetComponent<Text>();
        labyear = transform.Find("Head/Broad/Time/Year").GetComponent<Text>();
        btnTime = transform.Find("Head/Broad").GetComponent<ButtonExtend>();

        labDifficult = transform.Find("Head/Broad/Time/Year").Find("diff").GetComponent<Text>();

        labFiexdMoney = transform.Find("Head/Box").Find("lab1/AllMoney").GetComponent<Text>();
        labFlowMoney = transform.Find("Head/Box").Find("lab2/NowMoney").GetComponent<Text>();
        labCharm = transform.Find("Head/Box").Find("lab3/NowMoney").GetComponent<Text>();

        btnCommpany = transform.Find("Buttons/btnCompany").GetComponent<ButtonExtend>();
        btnStock = transform.Find("Buttons/btnStock").GetComponent<ButtonExtend>();
        btnSAndT = transform.Find("Buttons/btnAchieve").GetComponent<ButtonExtend>();

        btnbar = transform.Find("Buttons/btnBar").GetComponent<ButtonExtend>();

        btnInvestPanel = transform.Find("Buttons/btnInvest").GetComponent<ButtonExtend>();

        btnGotoBar = transform.Find("Head/Box").GetComponent<ButtonExtend>();

        rolllabel = transform.Find("RollLabel").GetComponent<RollLabel>();

        imgLine = transform.Find("RollLabel/progress").GetComponent<Image>();


        btnCommpany.onClick_AddListener(() =>
        {
            GameCenter.Single.HideAllPanel();
            GameCenter.Single.ShowPanel(0);
            InitButtons(0);
        });
        btnStock.onClick.AddListener(() =>
        {
            GameCenter.Single.HideAllPanel();
            GameCenter.Single.ShowPanel(1);
            InitButtons(1);
        });
        btnSAndT.onClick.AddListener(() =>
        {
            GameCenter.Single.HideAllPanel();
            GameCenter.Single.ShowPanel(2);
            InitButtons(2);
        });

        btnbar.onClick.AddListener(() =>
        {
            GameCenter.Single.HideAllPanel();
            GameCenter.Single.ShowPanel(3);
            InitButtons(3);
        });

        btnInvestPanel.onClick.AddListener(() =>
        {
            GameCenter.Single.HideAllPanel();
            GameCenter.Single.ShowPanel(4);
            InitButtons(4);
        });

        // The date board also works as a speed control: it changes the bar panel's speed and
        // refreshes GameCenter's view.
        btnTime.onClick_AddListener(()=> {
            GameCenter.Single.barPanel.ChangeSpeed();
            GameCenter.Single.RefeshView();
        });

        // Rest y of the day label, used by ChangeDay as the end point for both the day and the
        // month labels.
        origanY = labday.rectTransform.anchoredPosition.y;

        rolllabel.OnClick = () =>{
            GameCenter.Single.messagePanel.ShowView();
        };
    }


    /// <summary>
    /// Subscribes only when a PlayerInfo already exists; AddDeglet can be called afterwards without
    /// doubling the handlers.
    /// </summary>
    private void OnEnable()
    {
        if (this.GetObject<PlayerInfo>() != null)
        {
            this.GetObject<PlayerInfo>().OnFixedChange += SetFixedMoney;
            this.GetObject<PlayerInfo>().OnFlowChange += SetFlowMoney;
        }
    }

    private void OnDisable()
    {
        if (this.GetObject<PlayerInfo>() != null)
        {
            this.GetObject<PlayerInfo>().OnFixedChange -= SetFixedMoney;
            this.GetObject<PlayerInfo>().OnFlowChange -= SetFlowMoney;
        }

    }


    /// <summary>
    /// Adds the handlers once: a subscription OnEnable already made (loaded game) is replaced.
    /// </summary>
    public void AddDeglet()
    {
        PlayerInfo play= this.GetObject<PlayerInfo>();
        // Removing a delegate that is not attached does nothing in C#, so this pair is harmless on
        // a fresh PlayerInfo.
        play.OnFixedChange -= SetFixedMoney;
        play.OnFlowChange -= SetFlowMoney;
        play.OnFixedChange += SetFixedMoney;
        play.OnFlowChange += SetFlowMoney;
    }

    public void SetImageFillAmount(float progress)
    {
        imgLine.fillAmount = progress;
    }


    /// <summary>
    /// Indexes 0 to 4 match the tab order; any other value hides every highlight.
    /// </summary>
    public void InitButtons(int i)
    {
        btnCommpany.transform.Find("Image").gameObject.SetActive(i == 0);
        btnStock.transform.Find("Image").gameObject.SetActive(i == 1);
        btnSAndT.transform.Find("Image").gameObject.SetActive(i == 2);
        btnbar.transform.Find("Image").gameObject.SetActive(i == 3);
        btnInvestPanel.transform.Find("Image").gameObject.SetActive(i == 4);
    }


    public void SetCharmValue(int value)
    {
        labCharm.text = value.ToString();
    }

    public void SetButton(bool bo)
    {
        // The parent is the Buttons container, so this shows or hides all five tabs together with
        // the "line" object.
        btnbar.transform.parent.gameObject.SetActive(bo);
        transform.Find("line").gameObject.SetActive(bo);
    }



    #region 属性设置
    //流动和固定资金
    double flowMoney;
    /// <summary>
    /// Per-frame step for the flow animation: 1% of the change, but at least 1 in size.
    /// </summary>
    float flowOffest;
    double lastFloawMoney;
    /// <summary>
    /// True while the flow counter is still animating.
    /// </summary>
    public bool isFlowPlay = false;
    Coroutine flowChange;

    double fixedMoney;
    float fixedOffest;
    double lastFixedMoney;
    public bool isFixedPlay = false;
    Coroutine fixedChange;

    DateTime lastDate;

    //初始资金
    public void SetFlowMoney(double money)
    {
        // The old target becomes the start, so an interrupted animation jumps to the previous
        // target before counting on.
        lastFloawMoney = flowMoney;
        flowMoney = money;
        // Example: 1000 to 3000 gives a step of 20, so about 100 frames; 1000 to 1050 gives 0.5,
        // raised to 1, so about 50 frames.
        flowOffest = (float)(flowMoney - lastFloawMoney) * 0.01f;
        if (Mathf.Abs(flowOffest) < 1)
        {
            // A zero change lands here as -1; the loop then does not run and the label is set at
            // once.
            if (flowOffest > 0)
            {
                flowOffest = 1;
            }
            else
            {
                flowOffest = -1;
            }
        }
        if (flowChange != null)
        {
            StopCoroutine(flowChange);
			// Shows the previous target, because the stopped coroutine left a partial value on the
			// label.
			labFlowMoney.text = lastFloawMoney.ToUnitString("");
        }
        flowChange = StartCoroutine(ChangFlowMoney());
    }

    public void SetFixedMoney(double money)
    {
        lastFixedMoney = fixedMoney;
        fixedMoney = money;
        // Same 1% step, with a minimum size of 1, as the flow counter.
        fixedOffest = (float)(fixedMoney - lastFixedMoney) * 0.01f;
        if (Mathf.Abs(fixedOffest) < 1)
        {
            if (fixedOffest > 0)
            {
                fixedOffest = 1;
            }
            else
            {
                fixedOffest = -1;
            }
        }
        //从中途改的时候
        if (fixedChange != null)
        {
            StopCoroutine(fixedChange);
			labFiexdMoney.text = lastFixedMoney.ToUnitString("");
        }

        fixedChange = StartCoroutine(ChangFixedMoney());
    }
    //初始年月
    public void SetYearMonthDay(DateTime date)
    {
        labday.text = date.Day + "";
        labmonth.text = date.Month + "";
        // Year is shown relative to Unit.offsetYear after a fixed prefix; e.g. 2030 with an offset
        // of 2000 shows 30.
        labyear.text = "考拉" + (date.Year - Unit.offsetYear).ToString();
        // Seeds lastDate so the next SetDayChange only animates fields that really differ.
        lastDate = date;
    }



    /// <summary>
    /// 设置难度
    /// </summary>
    public void SetDifficult()
    {
        string diff = "";
        // Easy, Normal and Hard each get their own label; any other mode leaves it empty.
        switch (Unit.nowDifficulty)
        {
            case SaveDataPacket.DifficultyMode.Easy:
                diff = "简单";
                break;
            case SaveDataPacket.DifficultyMode.Normal:
                diff = "困难";
                break;
            case SaveDataPacket.DifficultyMode.Hard:
                diff = "噩梦";
                break;
        }

        labDifficult.text = "年(" + diff +")";
    }


    float origanY;

    public void SetDayChange(DateTime date)
    {
        // Each field animates only when it differs from the last date; lastDate is updated at the
        // end.
        if (lastDate.Day != date.Day)
        {
            ChangeDay(date.Day, labday.rectTransform);
        }
        if (lastDate.Month != date.Month)
        {
            ChangeDay(date.Month, labmonth.rectTransform);
        }

        if (lastDate.Year != date.Year)
        {
            // The year fades out over 0.5 s, swaps its text, then fades back in over 0.5 s.
            labyear.DOColor(transpareColor, 0.5f).OnComplete(() =>
            {
                labyear.text = "考拉" + (date.Year - Unit.offsetYear).ToString();
                labyear.DOColor(textColor, 0.5f);
            });
        }
        lastDate = date;
    }

    Color32 textColor = ConfigColor.Black;
    Color32 transpareColor = ConfigColor.white;

    public void ChangeDay(int i, RectTransform tran)
    {
        // A copy of the label carries the old text up and away while the real label shows the new
        // value.
        GameObject go = UnityEngine.GameObject.Instantiate(tran.gameObject);
        go.transform.SetParent(tran.parent);
        go.transform.localScale = Vector3.one;
        float offset = 70;
        go.transform.position = new Vector3(tran.position.x, tran.position.y, tran.position.z);
        // The real label starts 70 below its rest y and a 1 s tween lifts it into place, while the
        // copy moves to 70 above rest.
        tran.anchoredPosition -= new Vector2(0, offset);
        go.GetComponent<RectTransform>().DOAnchorPosY(origanY + offset, 1.0f);
        tran.DOAnchorPosY(origanY, 1.0f);

        Text origan = go.GetComponent<Text>();
        Text other = tran.GetComponent<Text>();
        origan.text = other.text;
        other.text = i + "";
        other.color = ConfigColor.white;
        // The copy fades to transpareColor over 1 s and is destroyed when done; the real label
        // starts white and fades to textColor.
        origan.DOColor(transpareColor, 1.0f).OnComplete(() =>
        {
            GameObject.Destroy(go);
        });
        other.DOColor(textColor, 1.0f);
    }

    /// <summary>
    /// Builds the digits from the least significant up, e.g. 23 gives NumUnit[2] + NumUnit[3]; 0 or
    /// a negative number gives an empty string.
    /// </summary>
    string GetYearNumToString(int num)
    {
        string name = "";
        while (num > 0)
        {
            name = Unit.NumUnit[num % 10] + name;
            num = num / 10;
        }
        return name;
    }

    IEnumerator ChangFlowMoney()
    {
        isFlowPlay = true;
        // Steps while the gap is larger than one step, then snaps the label and lastFloawMoney to
        // the exact target.
        while (Math.Abs(lastFloawMoney - flowMoney) > Mathf.Abs(flowOffest))
        {
            lastFloawMoney += flowOffest;
			labFlowMoney.text = lastFloawMoney.ToUnitString("");
            // Yielding 0 waits one frame per step.
            yield return 0;
        }
		labFlowMoney.text = flowMoney.ToUnitString("");
        lastFloawMoney = flowMoney;
        isFlowPlay = false;
    }
    IEnumerator ChangFixedMoney()
    {
        isFixedPlay = true;
        // Mirrors ChangFlowMoney for fixed money.
        while (Math.Abs(lastFixedMoney - fixedMoney) > Mathf.Abs(fixedOffest))
        {
            lastFixedMoney += fixedOffest;
			labFiexdMoney.text = lastFixedMoney.ToUnitString("");
            yield return 0;
        }
		labFiexdMoney.text = fixedMoney.ToUnitString("");
        lastFixedMoney = fixedMoney;
        isFixedPlay = false;
    }



    #endregion

    #endregion
}

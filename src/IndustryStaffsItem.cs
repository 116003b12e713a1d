/*
 * Shows one production line: its staff count and daily output, the product with each material
 * coloured by whether stock covers it, the making cost and stock, and a progress bar. InitView
 * binds the line and must run before Update. Each frame, Update either advances the bar at a
 * random speed or, when the line is idle, stops the bar once and names the reason. The owner
 * supplies ChangProduct and ShowMakeStaff, which the row's buttons call with the bound line.
 */
using DG.Tweening;
using MellaZo;
using System;
using UnityEngine;
using UnityEngine.UI;

public class IndustryStaffsItem : BaseGmManage
{
    private Text labStaffs;
    private Text labMake;
    private ButtonExtend btnChange;
    private ButtonExtend btnManage;
    private Image progress;
    private Text labinfoW;
    private Text labinfoB;
    private string[] labelinfo;
    private ProductLine industry;
    private XmlData itemdata;
    private ButtonExtend btnunlock;
    private Text labState;
    private Image imgIcon;

    private PlayerInfo play;

    public UnityEngine.Events.UnityAction<Industry, bool> ChangProduct;
    public UnityEngine.Events.UnityAction<Industry> ShowMakeStaff;
    public override void Init()
    {
        base.Init();

        labStaffs = transform.Find("item/num").GetComponent<Text>();
        imgIcon = transform.Find("trage/Image").GetComponent<Image>();
        labState = transform.Find("trage/state").GetComponent<Text>();
        labMake = transform.Find("trage/num").GetComponent<Text>();
        btnManage = transform.Find("item/Button").GetComponent<ButtonExtend>();
        btnChange = transform.Find("trage/Button").GetComponent<ButtonExtend>();
        labinfoW = transform.Find("progress/Text").GetComponent<Text>();
        labinfoB = transform.Find("progress").Find("progress/Text").GetComponent<Text>();
        progress = transform.Find("progress/progress").GetComponent<Image>();
        btnunlock = transform.Find("item/unlock").GetComponent<ButtonExtend>();

        XmlData xmldata = new XmlData("DefaultValue");
        itemdata = new XmlData("Item");
        // Index 0 is the idle label; the other labels are picked at random while the line works.
        labelinfo = xmldata["IndustryLabel"]["value"].Split(';');

        progress.fillAmount = 0f;
        labinfoB.text = labelinfo[0];
        labinfoW.text = labinfoB.text;
        btnChange.onClick_AddListener(() =>
        {
            // The change button passes false together with the bound line.
            ChangProduct(industry, false);
        });

        btnManage.onClick_AddListener(() =>
        {
            ShowMakeStaff(industry);
        });
        // The colour strings are static, so every row shares the hex values cached by the most
        // recent Init.
        colorStringRed = ColorUtility.ToHtmlStringRGB(ConfigColor.red);
        colorStringBlack = ColorUtility.ToHtmlStringRGB(ConfigColor.Black);
        btnunlock.onClick_AddListener(() =>
        {
            GetObject<IndustryInfo>().GoToScience();
        });
    }

    /// <summary>
    /// Percentage of the bar filled per second: a speed of 5 fills it in 20 s, and 50 fills it in 2
    /// s.
    /// </summary>
    public int speed = 10;
    /// <summary>
    /// 入口初始化，设置该项的所有数据
    /// </summary>
    public void InitView(Industry industry)
    {
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }
        this.industry = industry as ProductLine;
        RefreshView();
        speed = MellaZo.RandomTool.GetRandom(5, 50);
        //初始化现场不要有动画
        progress.fillAmount = MellaZo.RandomTool.GetRandom(0, 100) * 0.01f;
        last = (industry as ProductLine).GetNowProductPanel();
    }

    static string colorStringBlack = "";
    static string colorStringRed = "";
    public override void RefreshView()
    {
        base.RefreshView();
        ProductLine product = industry;
        labStaffs.text = product.GetData().Staffs.Num + "人\n" + product.GetStaffsMakeNum().ToString("F0")+ "/天";

        string s = "[";
        for (int index = 0; index < product.needitem.Length; index++)
        {
            // A material is shown black when stock covers the amount needed for one unit.
            if (play.packet.getNum(product.needitem[index].Id) >= product.needitem[index].Num)
            {
                s += " <color=#"+ colorStringBlack + ">";
            }
            else
            {
                s += "<color=#" + colorStringRed + ">";
            }
            s += itemdata[product.needitem[index].Id]["name"] +"x"+ product.needitem[index].Num + " ";
            s += "</color>";
        }
        s += "]";

        string moneycolor = "";
        // isNoMoney is set by StartRefreshProgress, so the cost turns red only after an idle check
        // has found too little money.
        if (isNoMoney)
        {
            moneycolor = ColorUtility.ToHtmlStringRGB(ConfigColor.red);
        }
        else
        {
            moneycolor = ColorUtility.ToHtmlStringRGB(ConfigColor.Black);
        }
        labMake.text = itemdata[product.productId]["name"]+s;
        // The cost is makecost times GetMakeCostAddition, shown with two decimals; for example,
        // 100 and 1.2 give 120.00.
        labMake.text += "<color=#"+ moneycolor + ">\n生产成本:" + (MyConvert.StringToInt(itemdata[product.productId]["makecost"]) *(play.GetMakeCostAddition(product.productId, industry.com.typeid))).ToString("F2")+ "</color>";
        labMake.text += "\t库存:"+ play.packet.getNum(product.productId);
        string iconName = itemdata[product.productId]["icon"];
        imgIcon.sprite = GameCenter.Single.LoadItemIcon(iconName);
    }

    public void Update()
    {
        StartRefreshProgress();
    }

    bool isChange = false;
    private bool isNoMoney = false;
    private bool isNoRaw = false;
    /// <summary>
    /// 刷新进度
    /// </summary>
    private void StartRefreshProgress()
    {
        //当工厂没有在工作时
        if (industry.iswork == false)
        {
            // isChange makes the idle branch run once per idle spell. The next working frame
            // clears it, so the reason text is rebuilt only when the line stops again.
            if(isChange)
            {
                return;
            }
            isChange = true;
            progress.fillAmount = 0f;
            labinfoB.text = labelinfo[0];
            labinfoW.text = labinfoB.text;
            isPlayTween = false;
            //如果工厂没有人
            if (industry.GetStaffNum() == 0)
            {
                labinfoB.text = "暂无员工";
                labinfoW.text = labinfoB.text;
            }
            else if(industry.MoneyCanMake() < 1)
            {
                isNoMoney = true;
                labinfoB.text += "[成本不足]";
                labinfoW.text = labinfoB.text;
            }
            else //因为没有原料生产不了//其他原因导致不工作
            {
                isNoRaw = true;
                labinfoB.text += "[材料不足]";
                labinfoW.text = labinfoB.text;
            }

            return;
        }
        //进度条重0开始
        if (progress.fillAmount == 0f)
        {
            //刷新随机文字内容
            labinfoB.text = labelinfo[MellaZo.RandomTool.GetRandom(1, labelinfo.Length)];
            labinfoW.text = labinfoB.text;
            speed = MellaZo.RandomTool.GetRandom(5, 50);
        }

        //在这个地方计数进度条时间
        progress.fillAmount += Time.deltaTime * speed * 0.01f;

        // fillAmount is clamped to the range 0 to 1, so an overshoot lands exactly on 1 and this
        // line resets it.
        if (progress.fillAmount == 1)
        {
            progress.fillAmount = 0;
        }

        //下列内容是为了清空 “生产完成后” 的显示文字
        labState.text = "";
        isChange = false;
        isNoRaw = false;
        isNoMoney = false;
    }

    bool isPlayProg = false;
    public float m_time;
    /// <summary>
    /// 播放进度条动画
    /// </summary>
    private void StartPlayProgress()
    {
        isPlayTween = true;
        labinfoB.text = labelinfo[MellaZo.RandomTool.GetRandom(1, labelinfo.Length)];
        labinfoW.text = labinfoB.text;
        // The fill is mirrored, then tweened to 1 over 3 s times the part left; for example, 0.3
        // becomes 0.7 and fills in 0.9 s. On completion this method runs again, so the fill loops
        // until the tween is killed.
        progress.fillAmount = 1- progress.fillAmount;
        progress.DOFillAmount(1, 3 * (1 - progress.fillAmount)).OnComplete(() =>
        {
            StartPlayProgress();
        });

    }

    public void OnDisable()
    {
        isPlayProg = false;
        isPlayTween = false;
        isChange = false;
        // Skipped when Init has not yet found the bar; otherwise DOKill stops any looping fill and
        // the bar returns to the idle label.
        if (progress != null)
        {
            progress.DOKill();
            progress.fillAmount = 0;
            labinfoB.text = labelinfo[0];
            labinfoW.text = labinfoB.text;
        }
    }

    private float last;
    bool isPlayTween;

}

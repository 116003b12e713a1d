/*
 * Drives one purchasable raw-material row: a quantity changed by four step buttons or a scrollbar,
 * a unit price, and a running total capped by the company's money. InitShowView must run after
 * Init. It binds the item id, the Company and a callback, and every quantity change reports back
 * through that callback as (id, count). SetNum clamps the quantity and moves the scrollbar, and
 * SetTolta recomputes the total. BuyRaw later spends the total and adds the items to the player's
 * packet. Holding a step button repeats its step through a TickManage loop until the pointer lifts
 * or the row is disabled.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BuyRawItem : BaseGmManage
{
    private ButtonExtend btnAdd10;
    public ButtonExtend btnAdd1;
    private ButtonExtend btnMinus1;
    private ButtonExtend btnMinus10;
    private ScrollBarExtend sbSetNum;

    private Text labName;
    private Text labTotal;
    private Text labMoney;
    private Text labNum;

    private PlayerInfo play;
    private PlayerInfo player
    {
        get
        {
            if (play == null)
            {
                play = GetObject<PlayerInfo>();
            }

            return play;
        }
        set
        {
            play = value;
        }
    }

    private Image icon;

    /// <summary>
    /// Handle of the repeat loop started by a held button; null means no loop is running, and the
    /// pointer-down handlers use that to avoid starting a second loop.
    /// </summary>
    private TimeAction ChangeNum;

    /// <summary>
    /// Step sizes for the small and large buttons; Init writes them into the button captions, so
    /// changing them also changes the labels.
    /// </summary>
    private int numofOne = 100;

    private int numofTen = 1000;
    public UnityEngine.Events.UnityAction OnGuide;
    public override void Init()
    {
        base.Init();

        labMoney = transform.Find("Money").GetComponent<Text>();
        labNum = transform.Find("labNum").GetComponent<Text>();
        labName = transform.Find("Name").GetComponent<Text>();

        btnAdd10 = transform.Find("add10").GetComponent<ButtonExtend>();
        btnAdd1 = transform.Find("add1").GetComponent<ButtonExtend>();
        btnMinus1 = transform.Find("minus1").GetComponent<ButtonExtend>();
        btnMinus10 = transform.Find("minus10").GetComponent<ButtonExtend>();
        btnAdd1.GetComponentInChildren<Text>().text = "+" + numofOne;
        btnAdd10.GetComponentInChildren<Text>().text = "+" + numofTen;
        btnMinus1.GetComponentInChildren<Text>().text = "-" + numofOne;
        btnMinus10.GetComponentInChildren<Text>().text = "-" + numofTen;


        labTotal = transform.Find("Totla").GetComponent<Text>();
        icon = transform.Find("Image").GetComponent<Image>();
        sbSetNum = transform.Find("Scrollbar").GetComponent<ScrollBarExtend>();
        player = GetObject<PlayerInfo>();

        btnAdd1.OnPointDown.AddListener(() =>
        {
            SetNum(numofOne);
            if (ChangeNum != null)
                return;
            // While the guide step is below 4, the first +1 press hands control to the guide and
            // skips the repeat loop, so one press moves the tutorial on.
            if (play.unLockManage.GetGuideStep() < 4)
            {
                 GameCenter.Single.PlayGame(false);
                OnGuide();
                return;
            }
                
            // Repeats the same step until OnPointUp or OnDisable clears this handle.
            ChangeNum = TickManage.DeaultTick.InvokeLoop((o) =>
            {
                SetNum(numofOne);
            }, 500, 50);
        });
        btnAdd10.OnPointDown.AddListener(() =>
        {
            SetNum(numofTen);
            if (ChangeNum != null)
                return;
            ChangeNum = TickManage.DeaultTick.InvokeLoop((o) =>
            {
                SetNum(numofTen);
            }, 500, 50);
        });
        btnMinus1.OnPointDown.AddListener(() =>
        {
            SetNum(-numofOne);
            if (ChangeNum != null)
                return;
            ChangeNum = TickManage.DeaultTick.InvokeLoop((o) =>
            {
                SetNum(-numofOne);
            }, 500, 50);
        });
        btnMinus10.OnPointDown.AddListener(() =>
        {
            SetNum(-numofTen);
            if (ChangeNum != null)
                return;
            ChangeNum = TickManage.DeaultTick.InvokeLoop((o) =>
            {
                SetNum(-numofTen);
            }, 500, 50);
        });
        btnAdd1.OnPointUp.AddListener(() =>
        {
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
        sbSetNum.onValueChanged.AddListener((value) =>
         {
             // Only drags by the user are handled, because SetNum also writes sbSetNum.value and
             // would otherwise feed back into this handler.
             if (sbSetNum.isDrag)
             {

                 // Maps the bar position to a count of affordable units: with 1000 money, price 30
                 // and value 0.5 this gives floor(1000 / 30 * 0.5) = 16. Negative money is treated
                 // as zero.
                 float Tmoney = (float)compay.GetAllMoney();
                 Tmoney = Tmoney < 0 ? 0 : Tmoney;
                 num = Mathf.FloorToInt(Tmoney / price * value);

                 labNum.text = num.ToString();
                 SetTolta();
                 SetItemNum.Invoke(id, num);
             }

         });

        num = 0;

    }
    private string id;
    private int num;
    private Company compay;
    UnityAction<string, int> SetItemNum;
    /// <summary>
    /// Clears count, total and price so a pooled row that is hidden contributes 0 to the panel's
    /// sum.
    /// </summary>
    public void InitValue()
    {
        num = 0;
        totla = 0;
        price = 0f;
    }

    /// <summary>
    /// The num passed in restores a count remembered by the panel. The row shows it but does not
    /// report it back until the next change.
    /// </summary>
    public void InitShowView(string id, Company com, int num, UnityAction<string, int> SetNum)
    {
        this.id = id;
        sbSetNum.value = 0;
        compay = com;
        this.num = num;
        MellaZo.XmlData itemData = new MellaZo.XmlData("Item");
        labName.text = itemData[id]["name"];
        icon.sprite = GameCenter.Single.LoadItemIcon(itemData[id]["icon"]);

        RefreshView();

        labNum.text = num.ToString();

        SetItemNum = SetNum;
    }

    public override void RefreshView()
    {
        // A negative buy price falls back to the sell price for the same item and company type.
        price = play.GetItemBuyPrice(id, compay.typeid);
        if(price < 0)
        {
            price = player.GetItemSellPrice(id,compay.typeid);
        }
        labMoney.text = "单价:" + price;
        SetTolta();
    }

    private float price = 0;
    /// <summary>
    /// Adds dalte, floors the count at 0 and caps it at the number of units the money can buy, then
    /// syncs the bar, the label, the total and the callback. Example: money 1000, price 30 gives
    /// max 33, so a count of 150 becomes 33 and the bar goes to 1. When max is 0 the bar is left as
    /// it is.
    /// </summary>
    public void SetNum(int dalte)
    {
        num += dalte;
        if (num < 0)
            num = 0;

        int max = Mathf.FloorToInt((float)compay.GetAllMoney() / price);
        max = max < 0 ? 0 : max;
        if (num > max)
            num = max;
        if (max != 0)
        {
            sbSetNum.value = (float)num / max;
        }


        labNum.text = num.ToString();
        SetTolta();
        SetItemNum.Invoke(id, num);
    }
    /// <summary>
    /// Total is count × price. If the company has positive money and the total exceeds it, the
    /// count is cut to what fits, the bar is set full and the callback is told the new count.
    /// </summary>
    public void SetTolta()
    {
        totla = num * price;
        double com = compay.GetAllMoney();
        if (com > 0 && totla > com)
        {
            num = Mathf.FloorToInt((float)compay.GetAllMoney() / price);
            totla = num * price;
            labNum.text = num.ToString();
            sbSetNum.value = 1;
            SetItemNum?.Invoke(id, num);
        }
        labTotal.text = "总价:" + totla.ToString("F0");
    }
    private float totla;

    public float GetAllPrice()
    {
        return totla;
    }

    /// <summary>
    /// A zero count buys nothing. Otherwise it charges the stored total, so SetTolta must have run
    /// after the last count change.
    /// </summary>
    public void BuyRaw()
    {
        if (num <= 0)
            return;
        compay.UseMoney(totla);
        player.packet.AddItem(id, num);
    }

    /// <summary>
    /// Disabling the row zeroes the count and stops any running repeat loop, so a button held while
    /// the panel closes does not keep firing.
    /// </summary>
    public void OnDisable()
    {
        num = 0;
        TickManage.DeaultTick.ClearInvoke(ChangeNum);
        ChangeNum = null;
    }
}

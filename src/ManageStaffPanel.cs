/*
 * Popup for choosing a staff count, with four step buttons and OK and Cancel buttons. Pressing a
 * step button applies its step once. Holding it starts a repeating TickManage timer that keeps
 * applying the step, and releasing the button clears the timer. Each ShowMakeStaff variant sets
 * the shared fields num, com, fee and allFee, then binds three delegates to the target industry or
 * company. SetNum changes num, SetTotalMoney checks the mode's ceiling and refreshes the labels,
 * and OnConfirm applies the change. OK runs OnConfirm and then hides the panel.
 */
using System;
using System.Xml.Serialization;
using MellaZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 界面脚本
/// </summary>
public class ManageStaffPanel : PopupUIbase
{
    private Text labTitle;
    private Text labNum;
    private Text labTotal;
    private Text labstaffs;
    private Text labmoney;

    private ButtonExtend btnMinus10;
    private ButtonExtend btnMinus1;
    private ButtonExtend btnAdd1;
    private ButtonExtend btnAdd10;
    private ButtonExtend btnCancel;
    private ButtonExtend btnOk;

    public ManageStaffPanel() { }

    /// <summary>
    /// 长按定时器
    /// </summary>
    private TimeAction ChangeNum;//长按修改人数
    /// <summary>
    /// Set by each ShowMakeStaff variant and run by the OK button, so a variant must be shown
    /// before OK can work.
    /// </summary>
    private UnityAction OnConfirm;
    /// <summary>
    /// Adds a signed step to num and clamps it at zero. When SetTotalMoney rejects the result, num
    /// is reset to the current mode's ceiling. Every press and every timer tick goes through this
    /// delegate.
    /// </summary>
    private UnityAction<int> SetNum;
    /// <summary>
    /// Returns false when num is above the current mode's ceiling. Otherwise it refreshes the
    /// labels and returns true. The company variants also recompute allFee here.
    /// </summary>
    private Func<bool> SetTotalMoney;
    /// <summary>
    /// 初始化方法
    /// </summary>
    public override void Init()
    {

        base.Init();
        ObjectManage.GM.AddGameObject(this);
        labTitle = transform.Find("title").GetComponent<Text>();
        labNum = transform.Find("Num").GetComponent<Text>();
        labTotal = transform.Find("Total").GetComponent<Text>();
        btnMinus1 = transform.Find("Minus1").GetComponent<ButtonExtend>();
        btnMinus10 = transform.Find("Minus10").GetComponent<ButtonExtend>();
        labmoney = transform.Find("info/money").GetComponent<Text>();
        labstaffs = transform.Find("info/staffs").GetComponent<Text>();
        btnAdd1 = transform.Find("Add1").GetComponent<ButtonExtend>();
        btnAdd10 = transform.Find("Add10").GetComponent<ButtonExtend>();
        btnCancel = transform.Find("Cancel").GetComponent<ButtonExtend>();
        btnOk = transform.Find("OK").GetComponent<ButtonExtend>();
        //添加事件
        btnAdd1.OnPointDown.AddListener(() =>
        {
            // The step is applied at once on press. The null check keeps only one repeating timer
            // alive, so a second button pressed while another is held gets just its single step.
            SetNum(numofOne);
            if (ChangeNum == null)
                ChangeNum = TickManage.DeaultTick.InvokeLoop((o) =>
                {
                    SetNum(numofOne);

                }, 500, invokeTime: 50);
        });
        btnAdd10.OnPointDown.AddListener(() =>
        {
            SetNum(numofTen);
            if (ChangeNum == null)
                ChangeNum = TickManage.DeaultTick.InvokeLoop((o) =>
               {
                   SetNum(numofTen);

               }, 500, invokeTime: 50);
        });
        btnMinus1.OnPointDown.AddListener(() =>
        {
            SetNum(-numofOne);
            if (ChangeNum == null)
                ChangeNum = TickManage.DeaultTick.InvokeLoop((o) =>
                {
                    SetNum(-numofOne);

                }, 500, invokeTime: 50);
        });
        btnMinus10.OnPointDown.AddListener(() =>
        {
            SetNum(-numofTen);
            if (ChangeNum == null)
                ChangeNum = TickManage.DeaultTick.InvokeLoop((o) =>
                {
                    SetNum(-numofTen);

                }, 500, invokeTime: 50);
        });
        btnAdd1.OnPointUp.AddListener(() =>
        {
            // Any of the four buttons clears the one shared timer on release, and the handle is
            // nulled so the next press can start a new timer.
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
        btnCancel.onClick_AddListener(() =>
        {
            HideView();
        });
        btnOk.onClick_AddListener(() =>
        {
            // The panel hides after OnConfirm whether the change was applied or a hint was shown
            // instead.
            OnConfirm();
            HideView();
        });
        // Stays hidden until a ShowMakeStaff variant fills the delegates and calls ShowView.
        HideView();
        // Company table, indexed by company type id to read the per-head "fee" in the company
        // variants.
        comData = new XmlData("Company");

    }
    private XmlData comData;
    /// <summary>
    /// In the industry and company variants this is the target headcount. In the hire and fire
    /// variants it is the number of staff to add or dismiss.
    /// </summary>
    private int num;
    private float price;
    private float total;
    /// <summary>
    /// Per-staff agency fee, multiplied by the number of added staff.
    /// </summary>
    private float fee;
    private Industry industry;
    private string typeid;
    PlayerInfo play;
    /// <summary>
    /// Total fee for the pending change. It is checked against the company's money and spent on
    /// confirm.
    /// </summary>
    private float allFee;
    /// <summary>
    /// Industry mode: num starts at the industry's staff and may rise up to that count plus the
    /// company's unassigned staff (com.staffs.Num). No fee applies in this mode.
    /// </summary>
    public void ShowMakeStaff(Industry indus)
    {
        if (play == null)
            play = GetObject<PlayerInfo>();
        numofOne = 1;
        numofTen = 10;
        btnAdd1.transform.GetChild(0).GetComponent<Text>().text = "+1";
        btnAdd10.transform.GetChild(0).GetComponent<Text>().text = "+10";
        btnMinus1.transform.GetChild(0).GetComponent<Text>().text = "-1";
        btnMinus10.transform.GetChild(0).GetComponent<Text>().text = "-10";
        num = indus.GetData().Staffs.Num;
        typeid = indus.com.typeid;
        this.industry = indus;
        labTitle.text = "人员管理";
        price = indus.GetData().Staffs.Wages;
        SetNum = (i) =>
        {
            num += i;
            if (num < 0)
                num = 0;

            if (!SetTotalMoney())
            {
                // Example: an industry with 5 staff and 3 unassigned in the company gives a
                // ceiling of 8. Pressing +10 from 5 gives 15, which fails the check, so num
                // becomes 8.
                num = indus.com.staffs.Num + indus.GetData().Staffs.Num;
                SetTotalMoney();
            }
            labNum.text = num.ToString();
        };
        OnConfirm = () =>
        {
            // The increase over the industry's current staff must not exceed the company's
            // unassigned staff.
            if (num - indus.GetData().Staffs.Num <= indus.com.staffs.Num)
            {
                indus.SetStaffs(num);
                GetObject<IndustryInfo>().RefreshView();
            }
            else
            {
                GetObject<HintPanel>().ShowHint("提示", "没有足够人员进行分配", new string[] { "确定" }, new UnityAction[] { () => { GetObject<HintPanel>().HideView(); } });
            }
        };
        SetTotalMoney = () =>
        {
            if (num > indus.com.staffs.Num + indus.GetData().Staffs.Num)
                return false;
            labstaffs.text = $"当前:{indus.GetData().Staffs.Num}\n目标:{num}";
            return true;
        };
        labNum.text = num.ToString();
        // This mode hides the wage label and leaves the fee label empty.
        labmoney.gameObject.SetActive(false);
        labTotal.text = "";
        SetTotalMoney();
        ShowView();

    }
    /// <summary>
    /// Company mode: num is the company's target total staff. It may rise up to GetCanStaff for the
    /// type plus freeRoom, and only increases cost a fee.
    /// </summary>
    public void ShowMakeStaff(Company indus)
    {
        if (play == null)
            play = GetObject<PlayerInfo>();
		num = indus.GetAllStaff();
        typeid = indus.typeid;
        this.com = indus;
        labTitle.text = "招募解雇";
        this.labTotal.text = $"中介费用:{0}";
        price = indus.staffs.Wages;
        numofOne = 1;
        numofTen = 10;

        btnAdd1.transform.GetChild(0).GetComponent<Text>().text = "+1";
        btnAdd10.transform.GetChild(0).GetComponent<Text>().text = "+10";
        btnMinus1.transform.GetChild(0).GetComponent<Text>().text = "-1";
        btnMinus10.transform.GetChild(0).GetComponent<Text>().text = "-10";
        OnConfirm = () =>
        {
            // The funds check is strict, so allFee equal to the company's money is refused.
            if (allFee < indus.GetAllMoney())
            {
                if (num > indus.GetCanStaffs())
                {

                    GetObject<HintPanel>().ShowHint("提示", $"住房数量不足，无法雇佣", new string[] { "确定" }, new UnityAction[] { () => { GetObject<HintPanel>().HideView(); } });
                    return;
                }
                var old = indus.GetAllStaff();
                // Example: old 10, target 14 and staffs.Num 2 give 4 > 2, so SetStaffs(6) is
                // called. A smaller increase or a reduction goes to SetStaffLeave with the old and
                // new totals.
                if (num - old > indus.staffs.Num)
                {
                    indus.SetStaffs(num - old + indus.staffs.Num);
                }
                else
                {
                    indus.SetStaffLeave(old, num);
                }

                // allFee is 0 for reductions, so lowering staff spends nothing.
                indus.UseMoney(allFee);
                GetObject<IndustryInfo>().RefreshView();
            }
            else
            {
                GetObject<HintPanel>().ShowHint("提示", $"公司资金不足，无法雇佣", new string[] { "确定" }, new UnityAction[] { () => { GetObject<HintPanel>().HideView(); } });
            }
        };
        SetNum = (i) =>
        {
            num += i;
            if (num < 0)
                num = 0;
            if (!SetTotalMoney())
            {
                // On overflow, num becomes the ceiling and the fee is recomputed for that target.
                num = play.buildManage.GetCanStaff(indus.typeid) + indus.freeRoom;
                allFee = (num - indus.GetAllStaff()) * fee;
                labTotal.text = $"中介费用:{(num - com.GetAllStaff()) * fee}";
                SetTotalMoney();
            }
            labNum.text = num.ToString();
        };
        SetTotalMoney = () =>
           {
               // Example: current 10, target 13 and fee 50 give allFee 150. allFee is set before
               // the ceiling check, and SetNum's fallback overwrites it when the check fails.
               if (num >= com.GetAllStaff())
               {
                   allFee = (num - com.GetAllStaff()) * fee;
                   if (num > play.buildManage.GetCanStaff(com.typeid) + indus.freeRoom)
                       return false;
                   this.labTotal.text = $"中介费用:{(num - com.GetAllStaff()) * fee}";
               }
               else
               {
                   allFee = 0;
                   this.labTotal.text = "";

               }
               labmoney.text = $"工资:{com.GetAllStaff() * com.staffs.Wages}/天\n工资:{num * com.staffs.Wages}/天";
               labstaffs.text = $"当前:{com.GetAllStaff()}\n目标:{num}";
               return true;
           };
        SetTotalMoney();
        labNum.text = num.ToString();
        labmoney.gameObject.SetActive(true);
        // Reads the "fee" column of the Company table for this type id.
        fee = comData[typeid]["fee"].StringToInt();

        ShowView();

    }
    private Company com;
    /// <summary>
    /// Hire mode: num is how many staff to add, starting at 0. The ceiling is the housing capacity
    /// (GetCanStaff plus freeRoom) minus current staff, and the fee is num times fee.
    /// </summary>
    public void ShowMakeStaffHire(Company indus)
    {
        if (play == null)
            play = GetObject<PlayerInfo>();
        num = 0;
        typeid = indus.typeid;
        this.com = indus;
        labTitle.text = "招募解雇";
        labTotal.text = $"中介费用:{0}";
        price = indus.staffs.Wages;
        numofOne = 1;
        numofTen = 10;

        btnAdd1.transform.GetChild(0).GetComponent<Text>().text = "+1";
        btnAdd10.transform.GetChild(0).GetComponent<Text>().text = "+10";
        btnMinus1.transform.GetChild(0).GetComponent<Text>().text = "-1";
        btnMinus10.transform.GetChild(0).GetComponent<Text>().text = "-10";
        OnConfirm = () =>
        {
            if (allFee < indus.GetAllMoney())
            {

                // The resulting total, not just the added count, must fit within GetCanStaffs.
                if (num + indus.GetAllStaff() > indus.GetCanStaffs())
                {

                    GetObject<HintPanel>().ShowHint("提示", $"住房数量不足，无法雇佣", new string[] { "确定" }, new UnityAction[] { () => { GetObject<HintPanel>().HideView(); } });
                    return;
                }
                indus.SetStaffs(num + indus.staffs.Num);

                indus.UseMoney(allFee);
                GetObject<IndustryInfo>().RefreshView();
            }
            else
            {
                GetObject<HintPanel>().ShowHint("提示", $"公司资金不足，无法雇佣", new string[] { "确定" }, new UnityAction[] { () => { GetObject<HintPanel>().HideView(); } });
            }
        };
        SetNum = (i) =>
        {
            num += i;
            if (num < 0)
                num = 0;
            if (!SetTotalMoney())
            {
                // Example: capacity 20, freeRoom 2 and current 15 give a ceiling of 7, so pressing
                // +10 from 0 resets num to 7. Math.Max keeps num at 0 when capacity is already
                // exceeded.
                num = Math.Max(0, play.buildManage.GetCanStaff(indus.typeid) + indus.freeRoom - indus.GetAllStaff());
                allFee = num * fee;
                labTotal.text = $"中介费用:{num * fee}";
                SetTotalMoney();
            }
            labNum.text = num.ToString();
        };
        SetTotalMoney = () =>
        {
            allFee = (num) * fee;
            if (num > play.buildManage.GetCanStaff(com.typeid) + indus.freeRoom - indus.GetAllStaff())
                return false;
            this.labTotal.text = $"中介费用:{(num) * fee}";
            labmoney.text = $"工资:{ToolExent.ToUnitString(com.GetAllStaff() * com.staffs.Wages)}/天\n工资:{ToolExent.ToUnitString(((num + com.GetAllStaff()) * com.staffs.Wages))}/天";
            labstaffs.text = $"当前:{com.GetAllStaff()}\n目标:{com.GetAllStaff() + num}";
            return true;
        };
        SetTotalMoney();
        labNum.text = num.ToString();
        labmoney.gameObject.SetActive(true);
        fee = comData[typeid]["fee"].StringToInt();

        ShowView();

    }
    /// <summary>
    /// Fire mode: num is how many staff to dismiss, between 0 and the company's current total. No
    /// fee is charged.
    /// </summary>
    public void ShowMakeStaffFire(Company indus)
    {
        if (play == null)
            play = GetObject<PlayerInfo>();
        num = 0;
        typeid = indus.typeid;
        this.com = indus;
        labTitle.text = "招募解雇";
        labTotal.text = $"中介费用:{0}";
        price = indus.staffs.Wages;
        numofOne = 1;
        numofTen = 10;

        btnAdd1.transform.GetChild(0).GetComponent<Text>().text = "+1";
        btnAdd10.transform.GetChild(0).GetComponent<Text>().text = "+10";
        btnMinus1.transform.GetChild(0).GetComponent<Text>().text = "-1";
        btnMinus10.transform.GetChild(0).GetComponent<Text>().text = "-10";
        OnConfirm = () =>
        {
            if (this.num > indus.GetAllStaff())
            {
                GetObject<HintPanel>().ShowHint("提示", $"雇佣不足，无法解雇", new string[] { "确定" }, new UnityAction[] { () => { GetObject<HintPanel>().HideView(); } });
                return;
            }
            // SetStaffLeave receives the current total and the total left after dismissing num.
            indus.SetStaffLeave(indus.GetAllStaff(), indus.GetAllStaff() - num);
            GetObject<IndustryInfo>().RefreshView();
        };
        SetNum = (i) =>
        {
            num += i;
            if (num < 0)
                num = 0;
            if (!SetTotalMoney())
            {
                // On overflow, num is clamped to the whole current staff.
                num = indus.GetAllStaff();
                SetTotalMoney();
            }
            labNum.text = num.ToString();
        };
        SetTotalMoney = () =>
        {

            if (num > indus.GetAllStaff())
                return false;
            labmoney.text = $"工资:{ToolExent.ToUnitString(com.GetAllStaff() * com.staffs.Wages)}/天\n工资:{ToolExent.ToUnitString((com.GetAllStaff() - num) * com.staffs.Wages)}/天";
            labstaffs.text = $"当前:{com.GetAllStaff()}\n目标:{com.GetAllStaff() - num}";
            return true;
        };
        SetTotalMoney();
        labNum.text = num.ToString();
        labmoney.gameObject.SetActive(true);
        fee = comData[typeid]["fee"].StringToInt();
        ShowView();

    }
    /// <summary>
    /// 人数变化数值
    /// </summary>
    int numofOne = 1;
    int numofTen = 10;
    /// <summary>
    /// The timer is stopped and dropped when the panel is disabled so that the next press can start
    /// a fresh one.
    /// </summary>
    private void OnDisable()
    {
        TickManage.DeaultTick.ClearInvoke(ChangeNum);
        ChangeNum = null;
    }

}

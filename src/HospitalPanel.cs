/*
 * Hospital screen showing the hospital's HP bar, status text, monthly bill, running totals for
 * three kinds of spending, prices for surgery and medicine, and a list of upgradable skills. Every
 * figure comes from play.hospital and its config tables; RefreshView redraws everything and runs
 * after each button action. InitShowView is the entry point: it shows the panel, looks up
 * PlayerInfo on first use, then refreshes. Each skill row either offers an upgrade, which starts a
 * timed upgrade through AddUpdata, or shows the days left while one is running.
 */
using UnityEngine;
using System.Collections.Generic;
using MellaZo;
using System.Linq;
using UnityEngine.UI;
using SaveDataPacket;
using System;

public class HospitalPanel : BaseGmManage
{
    private Image imgProgress;

    private Text labState;

    private Text labMoney;

    private Text labOperation;

    private Text labMedcine;

    private Text labdeMoney;
    private Text labopMoney;
    private Text labmedMoney;

    /// <summary>
    /// Rows cloned from Content/item; RefreshView hides them all and instantiates one per listed
    /// skill.
    /// </summary>
    private ItemManage listItems;

    private PlayerInfo play;


    UnityEngine.UI.Text labBottomTitle;
    ButtonExtend btnOpertion;
    ButtonExtend btnMedcine;

    /// <summary>
    /// 血量标识
    /// </summary>
    Text labHpB;
    Text labHpW;
    public override void Init()
    {
        base.Init();
        labdeMoney = transform.Find("deMoney").GetComponent<Text>();
        labopMoney = transform.Find("opMoney").GetComponent<Text>();
        labmedMoney = transform.Find("medMoney").GetComponent<Text>();

        imgProgress = transform.Find("Progress/Image").GetComponent<Image>();

        labState = transform.Find("state").GetComponent<Text>();

        labMoney = transform.Find("Money").GetComponent<Text>();

        btnOpertion = transform.Find("BtnOperation").GetComponent<ButtonExtend>();

        labOperation = transform.Find("operation").GetComponent<Text>();

        labMedcine = transform.Find("medcine").GetComponent<Text>();

        btnMedcine = transform.Find("BtnMedcine").GetComponent<ButtonExtend>();
        listItems = new ItemManage(transform.Find("Content/item").gameObject);
        labHpB = transform.Find("Progress/hpB").GetComponent<Text>();
        labHpW = transform.Find("Progress/Image/hpW").GetComponent<Text>();
        // Each button asks the hospital to apply its action and then redraws, so the bar and
        // totals reflect the result.
        btnMedcine.onClick_AddListener(() =>
        {
            play.hospital.UseMedcine();
            RefreshView();
        });

        btnOpertion.onClick_AddListener(() =>
        {
            play.hospital.UseOpeation();
            RefreshView();
        });

    }

    public void InitShowView()
    {
        ShowView();
        if (play == null)
        {
            play = this.GetObject<PlayerInfo>();
            // Runs only on the first open, while play is still null.
            play.unLockManage.SetShowFirstTips("31", null);
        }

        GameCenter.Single.homeFrame.SetButton(false);
        RefreshView();


    }

    public override void RefreshView()
    {
        base.RefreshView();
        Debug.Log("fubao:" + GameCenter.Single.fubaoDays);
        HospitalManage hospital = play.hospital;
        // The HP ratio drives both fill and colour: above 0.8 green, above 0.4 yellow, otherwise
        // red. For example 30 of 50 is 0.6, which is yellow.
        imgProgress.fillAmount = (hospital.hosHp * 1.0f) / hospital.MaxHp;
        if (imgProgress.fillAmount > 0.8f)
        {
            imgProgress.color = ConfigColor.greenColor;
        }
        else if (imgProgress.fillAmount > 0.4f)
        {
            imgProgress.color = ConfigColor.yellow;
        }
        else
        {
            imgProgress.color = ConfigColor.red;
        }
        labHpB.text = hospital.hosHp + "/" + hospital.MaxHp;
        labHpW.text = hospital.hosHp + "/" + hospital.MaxHp;
        // Descriptions for states "1" and "2" take a day count, and "1" also adds LateDay: a
        // config value of 10 with GetlastDay() returning 3 and LateDay 2 gives 9.
        switch (hospital.State)
        {
            case "1":
                int date = MyConvert.StringToInt(hospital.hosStatusConfing[hospital.State]["value"]) - hospital.GetlastDay() + hospital.LateDay;
                labState.text = string.Format(hospital.hosStatusConfing[hospital.State]["desc"], date);
                break;

            case "2":
                date = MyConvert.StringToInt(hospital.hosStatusConfing[hospital.State]["value"]) - hospital.GetlastDay();
                labState.text = string.Format(hospital.hosStatusConfing[hospital.State]["desc"], date);
                break;

            default:
                labState.text = hospital.hosStatusConfing[hospital.State]["desc"];
                break;
        }
        // When paid, on days 1 to 4 of a month last month's total is shown, labelled with the
        // previous month, if it is positive; otherwise this month's running total. Years are shown
        // minus Unit.offsetYear.
        if (hospital.isPay)
        {
            if (play.GameTime().Day < 5 && hospital.lastTotalMoney > 0)
            {
                DateTime times = play.GameTime();
                labMoney.text = hospital.lastTotalMoney.ToUnitString() + "(考拉" + (times.AddMonths(-1).Year - Unit.offsetYear) + "年" + times.AddMonths(-1).Month + "月账单)";
            }
            else
            {
                labMoney.text = hospital.totalMoney.ToUnitString() + "(考拉" + (play.GameTime().Year - Unit.offsetYear) + "年" + play.GameTime().Month + "月账单)";
            }
        }
        else
        {
            // When unpaid, the label ends up as the last total followed by the insufficient-funds
            // notice.
            DateTime times = play.GameTime();
            labMoney.text = hospital.lastTotalMoney.ToUnitString() + "(考拉" + (times.AddMonths(-1).Year - Unit.offsetYear) + "年" + times.AddMonths(-1).Month + "月账单)";
            if (hospital.isPay == false)
            {
                labMoney.text = hospital.lastTotalMoney.ToUnitString();
                labMoney.text += "(余额不足,设备停行)";
            }
        }
        labdeMoney.text = hospital.totalDeMoney.ToUnitString() + "(共" + hospital.deTime + "天)";
        labopMoney.text = hospital.totalOpMoney.ToUnitString() + "(共" + hospital.opTime + "次)";
        labmedMoney.text = hospital.totalMedMoney.ToUnitString() + "(共" + hospital.medTime + "次)";
        // The surgery price drops to 80% while fubaoDays is positive and is rounded up: 1001
        // becomes ceil(800.8) = 801.
        float opRatio = 1;
        if (GameCenter.Single.fubaoDays > 0)
        {

            opRatio = 0.8f;

        }
        labOperation.text = Mathf.Ceil(hospital.opMoney * opRatio).ToUnitString() + "/次\n(效果:恢复" + hospital.hosSurgery + "点)";
        string medHint;
        // The medicine hint has three tiers by hosMedcine: above 3, above 0 up to 3, and 0 or
        // below.
        if (hospital.hosMedcine > 3)
        {
            medHint = "\n(立即控制病情恶化，药效正常)";

        }
        else if (hospital.hosMedcine > 0)
        {
            medHint = "\n(立即控制病情恶化，药效衰退)";
        }
        else
        {
            medHint = "\n(立即控制病情恶化，已失效)";
        }
        // The medicine price gets the same 80% cut, keyed on fuliDays.
        float medRatio = 1;
        if (GameCenter.Single.fuliDays > 0)
        {
            medRatio = 0.8f;

        }
        labMedcine.text = Mathf.Ceil(hospital.medMoney * medRatio).ToUnitString() + "/次" + medHint;
        listItems.HideAll();
        List<HospitalSkill> list = hospital.skillItem.Values.ToList();
        for (int i = 0; i < list.Count; i++)
        {
            // Skill "104" is left out of this list.
            if (list[i].Id == "104")
            {

                continue;
            }
            Transform item = listItems.Instantiate<Transform>();
            InitItemTranfrom(item, list[i]);
            // The sibling index follows the skill's position in the dictionary values, skipped
            // entries included.
            item.SetSiblingIndex(i);
        }
    }

    /// <summary>
    /// Fills one skill row. A null result from GetUpdateSATDate gets the upgrade button; a non-null
    /// one is shown as in progress, with the days remaining.
    /// </summary>
    private void InitItemTranfrom(Transform item, HospitalSkill skill)
    {
        HospitalManage hospital = play.hospital;
        UpdateSATDate date = hospital.GetUpdateSATDate(skill.Id);
        if (skill.Id == "104")
        {
            item.Find("info").GetComponent<Text>().text = hospital.hosTechConfig[skill.Id]["desc"] + "(成功率:" + play.hospital.makeMedratio + "%)";

        }
        else
        {
            // The charm requirement uses integer division on the next level, (Lv+1)/5 times
            // hospital_mili, so Lv 3 gives 0 and Lv 4 gives one times the value.
            item.Find("info").GetComponent<Text>().text = string.Format(hospital.hosTechConfig[skill.Id]["desc"], hospital.hosTechConfig[skill.Id]["value"])
            + "\n花费:" + skill.Money.ToUnitString() + "\n魅力值需求:" + ((skill.Lv + 1) / 5 * hospital.hospital_mili);
        }

        item.Find("name").GetComponent<Text>().text = hospital.hosTechConfig[skill.Id]["name"] + "   等级:" + (skill.Lv + 1);
        ButtonExtend btn = item.Find("Button").GetComponent<ButtonExtend>();
        if (date == null)
        {
            if (skill.Id == "104")
            {
                btn.transform.GetChild(0).GetComponent<Text>().text = "研究";
            }
            else
            {
                btn.transform.GetChild(0).GetComponent<Text>().text = "升级";
            }
            btn.interactable = true;
            btn.gameObject.SetActive(true);
            item.Find("Maxlv").gameObject.SetActive(false);
            btn.onClick_RemoveAllListener();
            btn.onClick_AddListener(() =>
            {
                // The row redraws only when AddUpdata reports success; the config "time" entry is
                // passed as the duration.
                if (hospital.AddUpdata(skill.Id, play.GameTime(), MyConvert.StringToInt(hospital.hosTechConfig[skill.Id]["time"])))
                {
                    RefreshView();
                }

            });
        }
        else
        {
            // Days left are the stored duration minus the whole days since StratTime: a duration
            // of 7 started 2 days ago shows 5.
            int day = (play.GameTime() - date.StratTime.ToDateTime()).Days;
            float daysLeft = date.Time - day;
            btn.gameObject.SetActive(false);
            item.Find("Maxlv").gameObject.SetActive(true);
            item.Find("Maxlv").GetComponent<Text>().text = "剩余" + daysLeft + "天";
            btn.transform.GetChild(0).GetComponent<Text>().text = "升级中";
            btn.interactable = false;

        }
    }


    public override void HideView()
    {
        base.HideView();
    }

    public override void ShowView()
    {
        base.ShowView();
        Debug.Log("医院显示出来了");
    }

}

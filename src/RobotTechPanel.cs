/*
 * Lists the robot research skills from the race data, one row per skill. Each row's name, level,
 * description, cost and duration come from the RobotTech config, keyed by skill id. The row for
 * the skill currently being researched shows the days left instead of its button. The button
 * starts research through AddUpdata and then rebuilds the list via ShowView. ShowView must run
 * before InitItem, because it assigns play, which InitItem uses for game time and for the click
 * action.
 */
using UnityEngine;
using UnityEngine.UI;
using static ObjectManage;
using System;
using MellaZo;

public class RobotTechPanel : BaseGmManage
{
    ItemManage itemlist;
    XmlData config;
    Toggle isAttention;
    PlayerInfo play;
    ButtonExtend btnBack;
    Text labTitle;
    public override void Init()
    {
        base.Init();
        btnBack = transform.parent.Find("Bottom/Back").GetComponent<ButtonExtend>();
        labTitle = transform.parent.Find("Bottom/Text").GetComponent<Text>();
        itemlist = new ItemManage(transform.Find("Scroll View/Viewport/Content").Find("StockItem").gameObject);
        config = new XmlData("RobotTech");
        isAttention = transform.Find("Toggle").GetComponent<Toggle>();
        // Writes the same HouseAttention setting as the race panels, so these toggles all share
        // one value.
        isAttention.onValueChanged.AddListener((bool bo) =>
        {
            play.setting.HouseAttention = bo;
        });
    }
    public override void ShowView()
    {
        base.ShowView();
        if (play == null)//防止外部调用
        {
            play = GetObject<PlayerInfo>();
        }
        isAttention.isOn = play.setting.HouseAttention;
        btnBack.transform.parent.gameObject.SetActive(true);
        labTitle.text = "机器人研究";
        GameCenter.Single.homeFrame.SetButton(false);
        btnBack.onClick_RemoveAllListener();
        btnBack.onClick_AddListener(delegate
        {
            HideView();
        });
        itemlist.HideAll();
        var skills = play.robotManage.RaceData().Skill;
        for (int i = 0; i < skills.Count; i++)
        {
            Transform item = itemlist.Instantiate<Transform>();
            // Every row receives the same Updata entry; InitItem compares its id with the row's
            // skill to decide which row is in progress.
            InitItem(item, skills[i], play.robotManage.RaceData().Updata);
        }
    }
    public void InitItem(Transform item, SaveDataPacket.HospitalSkill skill, SaveDataPacket.UpdateSATDate update)
    {
        int time = config[skill.Id]["days"].StringToInt();
        item.Find("icon").GetComponent<Image>().sprite = GameCenter.Single.LoadTechIcon(config[skill.Id]["icon"]);
        var btn = item.Find("Button").GetComponent<ButtonExtend>();
        btn.onClick_RemoveAllListener();
        if (update != null && update.Id == skill.Id)
        {
            // Days elapsed is the whole-day difference between game time and the research start.
            // With Time 5 and 2 days elapsed, the label reads 剩余3天.
            int day = (play.GameTime() - update.StratTime.ToDateTime()).Days;
            float daysLeft = update.Time - day;
            item.Find("lastTime").GetComponent<Text>().text = "剩余" + daysLeft + "天";
            item.Find("lastTime").gameObject.SetActive(true);
            btn.gameObject.SetActive(false);
        }
        else
        {
            item.Find("lastTime").gameObject.SetActive(false);
            btn.gameObject.SetActive(true);
        }
        // The listener is attached in every case, but the button is hidden while research runs or
        // when the skill is at the cap.
        btn.onClick_AddListener(() =>
        {
            play.robotManage.AddUpdata(skill.Id, time);
            ShowView();
        });
        item.Find("name").GetComponent<Text>().text = config[skill.Id]["name"] + "    等级:" + skill.Lv;
        // Level 50 is treated as the cap. This branch overrides the remaining-days text and hides
        // the button, even for the skill being researched.
        if (skill.Lv >= 50)
        {
            item.Find("lastTime").GetComponent<Text>().text = "已满级";
            item.Find("lastTime").gameObject.SetActive(true);
            btn.gameObject.SetActive(false);
            item.Find("info").GetComponent<Text>().text = config[skill.Id]["desc"];
        }
        else
        {
            // Below the cap, the description also shows the research cost and the configured
            // number of days.
            item.Find("info").GetComponent<Text>().text = config[skill.Id]["desc"] + "\n研究费用:" + skill.Money.ToUnitString() + "\n研究耗时:" + time + "天";

        }
    }
    /// <summary>
    /// Restores the home frame buttons and the investment grid, as the other sub-panels do when
    /// they close.
    /// </summary>
    public override void HideView()
    {
        base.HideView();
        btnBack.transform.parent.gameObject.SetActive(false);
        GameCenter.Single.homeFrame.SetButton(true);
        GameCenter.Single.investPanel.SetButtonPanel(true);
    }
}

/*
 * Row for one research item. InitShow binds a button that asks SatManage to start an upgrade for
 * the id and shows the remaining days. RefreshView fills name, level, description, cost, time and
 * icon from the data dictionary. It switches between max level, an in-progress countdown, and an
 * open or upgrade button, and returns true only at max level.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MellaZo;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 界面脚本
/// </summary>
public class SATInstanceItem : BaseGmManage
{
    private Text labname;
    private Text labinfo;
    private Text maxlv;
    private Text labcost;
    private ButtonExtend btnLvUp;
    private Text labbtn;
    string id;
    private Image icon;
    /// <summary>
    /// 初始化方法
    /// </summary>
    public override void Init()
    {
        base.Init();
        labname = transform.Find("Name").GetComponent<Text>();
        labinfo = transform.Find("info").GetComponent<Text>();
        labcost = transform.Find("Name/cost").GetComponent<Text>();
        labcost.text = "";
        maxlv = transform.Find("Maxlv").GetComponent<Text>();
        btnLvUp = transform.Find("Button").GetComponent<ButtonExtend>();
        labbtn = btnLvUp.transform.Find("Text").GetComponent<Text>();
        icon = transform.Find("icon").GetComponent<Image>();
    }

    Dictionary<string, string> data;
    PlayerInfo play;
    public bool InitShow(string id, Dictionary<string, string> data)
    {
        // Clearing first means repeated InitShow calls on the same row leave a single listener.
        btnLvUp.onClick_RemoveAllListener();
        btnLvUp.onClick_AddListener(() =>
        {
            var time = data["time"].StringToInt();
            var play = GetObject<PlayerInfo>();
            // If SatManage refuses the upgrade, the row stays unchanged.
            if (!play.SatManage.AddUpdata(id, play.GameTime(), time))
                return;
            btnLvUp.gameObject.SetActive(false);
            maxlv.text = $"剩余{time}天";
            maxlv.gameObject.SetActive(true);


        });
        this.id = id;
        this.data = data;
        play = GetObject<PlayerInfo>();
        return RefreshView();

    }
    public bool RefreshView()
    {
        int lv = play.SatManage.GetDataById(id).Lv;
        float value = data["value"].StringToFloat();
        int maxValue = data["max"].StringToInt();
        string cost = data["cost"];
        string desc = data["desc"];
        string time = data["time"];
        labname.text = data["name"] + "  " + lv + "/" + maxValue;
        // desc is a format string whose {0} receives the "value" entry.
        labinfo.text = string.Format(desc, value);
        labinfo.text += "\n研发费用:  " + cost.StringToInt().ToUnitString();
        labinfo.text += "\n研发时间:  " + time + "天";
        icon.sprite = GameCenter.Single.LoadTechIcon(data["icon"]);
        // Max level is detected by exact equality with the "max" entry.
        if (lv == maxValue)
        {
            btnLvUp.gameObject.SetActive(false);
            maxlv.gameObject.SetActive(true);
            labcost.gameObject.SetActive(false);
            maxlv.text = "已满级";
            labcost.text = "";
            return true;
        }
        var research = play.SatManage.GetUpdateSATDate(id);
        if (research != null)
        {
            btnLvUp.gameObject.SetActive(false);
            maxlv.gameObject.SetActive(true);
            labcost.gameObject.SetActive(false);
            // Remaining days are the duration minus the whole days since start. A 10-day research
            // started 3.5 days ago shows 7.
            var elapsed = play.GameTime() - research.StratTime.ToDateTime();
            float left = (research.Time - elapsed.Days);
            maxlv.text = "剩余:" + left.ToString("F0") + "天";
        }
        else
        {

            // Level 0 labels the button "开启" and higher levels "升级". Both show the cost label.
            if (lv == 0)
            {
                labbtn.text = "开启";
                btnLvUp.gameObject.SetActive(true);
                maxlv.gameObject.SetActive(false);
                labcost.gameObject.SetActive(true);
            }
            else
            {
                labbtn.text = "升级";
                btnLvUp.gameObject.SetActive(true);
                maxlv.gameObject.SetActive(false);
                labcost.gameObject.SetActive(true);

            }
        }

        return false;
    }
}

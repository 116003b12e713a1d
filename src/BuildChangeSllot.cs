/*
 * Popup that lists the player's companies, one row per distinct product-line type id, and acts on
 * the chosen one in one of three modes. ShowPanelView(BuildData) assigns a property to a company
 * or clears it, ShowPanelView() spends an item to raise a company's property limit, and
 * ShowSelectComView keeps a highlighted choice that the OK button either hands to the robot award
 * screen or applies as a race entry. Each Show method hides the previous rows and clears the
 * shared com list before rebuilding, so companies never repeat within one listing.
 */
using MellaZo;
using SaveDataPacket;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class BuildChangeSllot : PopupUIbase
{

    /// <summary>
    /// Row views are made from the template row found in Init; each Show method calls HideAll
    /// before instantiating the rows it needs.
    /// </summary>
    private ItemManage<BuildChangeSllotItem> item;
    /// <summary>
    /// Company table keyed by type id; each row label is its "name" entry followed by a suffix.
    /// </summary>
    private XmlData xmldata;
    private UnityEngine.UI.Text title;
    private ButtonExtend btnOk;
    private ButtonExtend btnCancel;
    private UnityAction OnHide;
    PlayerInfo play;
    /// <summary>
    /// 公司种类
    /// </summary>
    List<string> com;

    ///<summary>
    ///选中的公司
    /// </summary>
    string nowSelect;
    /// <summary>
    /// Row currently highlighted in the selection view, kept so the previous row can be
    /// un-highlighted when another one is clicked.
    /// </summary>
    BuildChangeSllotItem nowItem;

    public override void Init()
    {
        base.Init();
        item = new ItemManage<BuildChangeSllotItem>(transform.Find("Scroll View/Viewport").Find("Content/item").GetComponent<BuildChangeSllotItem>());
        xmldata = new XmlData("Company");
        com = new List<string>();
        uiType = type.popup;
        // Clicking the mask behind the popup closes it, the same as Cancel.
        OnClickMaskCallback(() =>
        {
            HideView();
        });
        title = transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
        btnOk = transform.Find("Ok").GetComponent<ButtonExtend>();
        btnCancel = transform.Find("Cancel").GetComponent<ButtonExtend>();
        btnCancel.onClick_AddListener(() =>
        {
            HideView();
        });
        // OK is only made visible by ShowSelectComView, which sets nowSelect before it can be
        // pressed. When robotManage.nowSkip is 1 the choice goes into Unit.nowRobotSelect and the
        // award screen opens; any other value applies it through ApplyRace. The popup closes in
        // both cases.
        btnOk.onClick_AddListener(() =>
        {
            if (play.robotManage.nowSkip == 1)
            {
                Unit.nowRobotSelect = nowSelect;
                GameCenter.Single.barPanel.ShowRobotAward();
            }
            else
            {
                play.robotManage.ApplyRace(nowSelect);
            }
            HideView();
        });
    }


    /// <summary>
    /// 显示分配公司的信息
    /// </summary>
    /// <param name="build">房产</param>
    public void ShowPanelView(BuildData build)
    {
        base.ShowView();
        // PlayerInfo is looked up on the first show and cached for later calls.
        if (play == null)
        {
            play = this.GetObject<PlayerInfo>();
        }
        item.HideAll();
        com.Clear();
        // Several product lines can share a type id; the com list lets each company appear once,
        // so lines with ids A, B, A give two rows.
        for (int i = 0; i < play.myPLine.productLine.Count; i++)
        {
            string comid = play.myPLine.productLine[i].typeid;
            if (com.Contains(comid) == false)
            {
                // The row starts highlighted if the property already belongs to this company;
                // clicking it reassigns the property and closes the popup.
                item.Instantiate().InitShow(build.Com == comid, xmldata[comid]["name"] + "公司", () =>
                {
                    play.buildManage.SetBuildCom(build, comid);
                    HideView();
                });
                com.Add(comid);
            }
        }
        // Extra last row clears the assignment; it is highlighted when the property has no
        // company, whether Com is empty or null.
        item.Instantiate().InitShow(build.Com == "" || build.Com == null, "闲置", () =>
         {
             play.buildManage.SetBuildCom(build, "");
             HideView();
         });
        title.text = "为公司分配房产";
    }

    public void ShowPanelView()
    {
        base.ShowView();
        if (play == null)
        {
            play = this.GetObject<PlayerInfo>();
        }
        item.HideAll();
        com.Clear();
        for (int i = 0; i < play.myPLine.productLine.Count; i++)
        {
            string comid = play.myPLine.productLine[i].typeid;
            if (com.Contains(comid) == false)
            {
                // Clicking a company spends one of item "100" and raises that company's building
                // limit only if UseItem reports success; the popup closes either way.
                item.Instantiate().InitShow(false, xmldata[comid]["name"] + "公司", () =>
                {
                    if (play.collect.UseItem("100", 1f))
                    {
                        play.myPLine.GetComById(comid).AddMaxBuildNum();
                    }
                    HideView();
                });
                com.Add(comid);
            }
        }
        // This mode acts on row clicks, so OK is hidden; ShowSelectComView turns it back on.
        btnOk.gameObject.SetActive(false);
        title.text = "增加公司房产上限";
    }

    /// <summary>
    /// 显示选择代表公司信息
    /// </summary>
    public void ShowSelectComView()
    {
        // On a first call this method also runs Init, unlike the other Show methods.
        if (play == null)
        {
            play = this.GetObject<PlayerInfo>();
            Init();
        }

        base.ShowView();
        item.HideAll();
        com.Clear();
        for (int i = 0; i < play.myPLine.productLine.Count; i++)
        {
            string comid = play.myPLine.productLine[i].typeid;
            if (com.Contains(comid) == false)
            {
                BuildChangeSllotItem row = item.Instantiate();
                // Clicking a row records its type id and moves the highlight from the previously
                // selected row to this one.
                row.InitShow(i == 0, xmldata[comid]["name"] + "公司", () =>
                 {
                     nowSelect = comid;
                     if (nowItem != null)
                     {
                         nowItem.CancelSelect();
                     }
                     nowItem = row;
                     nowItem.OnSelect();
                 });
                // Index 0 always passes the Contains check because com starts empty, so the first
                // company is preselected and OK has a value without any click.
                if (i == 0)
                {
                    nowSelect = comid;
                    nowItem = row;
                }

                com.Add(comid);
            }
        }

        btnOk.gameObject.SetActive(true);
        title.text = "选择代表公司";
    }
}

/// <summary>
/// One selectable row: the "bg" object marks the selected state and the label colour switches
/// between white and black.
/// </summary>
public class BuildChangeSllotItem : BaseGmManage
{
    GameObject bg;
    UnityEngine.UI.Text labText;
    ButtonExtend btnSelect;

    public override void Init()
    {
        base.Init();
        bg = transform.Find("bg").gameObject;
        labText = transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
        btnSelect = transform.GetComponent<ButtonExtend>();
    }

    /// <summary>
    /// Sets the highlight, replaces any click handler left from the row's previous use with select,
    /// and sets the label.
    /// </summary>
    public void InitShow(bool isSelect, string text, UnityAction select)
    {
        if (isSelect)
        {
            OnSelect();
        }
        else
        {
            bg.SetActive(false);
            labText.color = ConfigColor.Black;
        }
        btnSelect.onClick_RemoveAllListener();
        btnSelect.onClick_AddListener(select);
        labText.text = text;
    }

    public void OnSelect()
    {
        bg.SetActive(true);
        labText.color = ConfigColor.white;
    }

    public void CancelSelect()
    {
        bg.SetActive(false);
        labText.color = ConfigColor.Black;
    }
}

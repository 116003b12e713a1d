using MellaZo;
using UnityEngine;

/// <summary>
/// 科技研究
/// The research list of one company type: a SATInstanceItem row for each Tech row whose company is
/// that type. IndustryInfo has two: a section of the make-and-sell screen listing the techs that
/// can still be opened or upgraded, and a popup listing the ones at their maximum level.
/// </summary>
public class ScienceAndTechnologyPanel : BaseGmManage
{
    private ItemManage<SATInstanceItem> items;
    private XmlData config;
    private string comTypeId;
    /// <summary>
    /// true lists the techs at their maximum level, false the others.
    /// </summary>
    private bool isCompelet;
    private ButtonExtend btnClose;

    public override void Init()
    {
        base.Init();
        items = new ItemManage<SATInstanceItem>(transform.Find("Content").Find("SATInstanceItem").GetComponent<SATInstanceItem>());
        config = new XmlData("Tech");
    }

    public void InitShowScienceInfo(string comTypeId, bool isCompelet)
    {
        this.comTypeId = comTypeId;
        ShowView();
        RefreshView(isCompelet);
    }

    /// <summary>
    /// Lists the rows again, so a tech that reached its maximum moves out of the open list.
    /// Starting research is the row's own button.
    /// </summary>
    public void RefreshView(bool isCompelet)
    {
        this.isCompelet = isCompelet;
        if (comTypeId == null)
        {
            return;
        }
        items.HideAll();
        foreach (var tech in config.data)
        {
            if (tech.Value["company"] != comTypeId)
            {
                continue;
            }
            SATInstanceItem item = items.Instantiate();
            // InitShow answers whether the tech is maxed; a row of the other list goes back to the pool.
            if (item.InitShow(tech.Key, tech.Value) != isCompelet)
            {
                item.HideView();
            }
        }
    }

    public override void RefreshView()
    {
        RefreshView(isCompelet);
    }

    /// <summary>
    /// 已完成的科技
    /// </summary>
    public void InitShowPopup(string comTypeId)
    {
        if (btnClose == null)
        {
            btnClose = transform.Find("Close").GetComponent<ButtonExtend>();
            btnClose.onClick_AddListener(HideView);
        }
        InitShowScienceInfo(comTypeId, true);
    }
}

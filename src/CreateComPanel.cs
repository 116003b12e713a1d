/*
 * A popup listing the company types from the Company config, sorted by starting cost, from which
 * the player picks one to found. Selecting an entry records its id in Nowselect and highlights it.
 * The create button rejects an empty selection, a type the player already owns, or insufficient
 * personal money. If all checks pass it deducts the cost, adds a new Company to the product line
 * and rebuilds the company list.
 */
using System.Collections.Generic;
using MellaZo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 创建公司面板
/// </summary>
public class CreateComPanel : PopupUIbase {
    ButtonExtend btnCreat;//创建
    ItemManage prefabItem;
    private XmlData config;
    /// <summary>
    /// Holds the id of the selected type; an empty string means nothing is chosen.
    /// </summary>
    public string Nowselect="";//当前选中
    Transform nowSelectItem;
    ButtonExtend btnCancel;
    /// <summary>
    /// Costs of the items placed so far, kept in ascending order so each new item can find its
    /// sorted position.
    /// </summary>
    List<int> money;
    // Use this for initialization
    public override void Init() {
        base.Init();
        money = new List<int>();
        btnCreat = transform.Find("btnCreate").GetComponent<ButtonExtend>();
        btnCancel = transform.Find("btnCancel").GetComponent<ButtonExtend>();
        prefabItem = new ItemManage(transform.Find("Scroll View/Viewport").Find("Content/item").gameObject);
        btnCancel.onClick_AddListener(() => {
            HideView();
        });
        //读取外部数据
        config = new XmlData("Company");
        foreach (var item in config.data)
        {
            Transform tran = prefabItem.Instantiate<Transform>();
            tran.gameObject.SetActive(true);
            InitButton(tran, item.Value);
        }
        HideView();
        OnClickMaskCallback(() => {
            HideView();
        });
        btnCreat.onClick_AddListener(() =>
        {
            PlayerInfo player = GetObject<PlayerInfo>();
            if (Nowselect==null||Nowselect==""){
                GetObject<HintPanel>().ShowHint("提示", "请选择需要创办公司", new string[] { "确定" }, new UnityEngine.Events.UnityAction[] { () =>
                {
                    GetObject<HintPanel>().HideView();
                } });
                    return;
            }
            //初始资金
            int needMoney = config[Nowselect]["minmoney"].StringToInt();
            //判断是否创办同类型公司
            if (GetObject<PlayerInfo>().myPLine.isHaveTypeCom(Nowselect))
            {
                GetObject<HintPanel>().ShowHint("提示", "无法创办同类型公司", new string[] { "确定" }, new UnityEngine.Events.UnityAction[] { () =>
                {
                    GetObject<HintPanel>().HideView();
                } });
                    return;
            }
            //计算后的逻辑
            if (needMoney<= player.flowMoney)
            {
                player.UseMoney(needMoney);
            }
            else {
                GetObject<HintPanel>().ShowHint("提示", "个人资金不足，可从公司资金中转出到个人资金", new string[] { "确定" }, new UnityEngine.Events.UnityAction[] { () =>
                    {
                        GetObject<HintPanel>().HideView();
                    } });
                    return;
            }
            //逻辑处理
            Company newCom = new Company(player, Nowselect);
            player.myPLine.AddIndustry(newCom);
            GameCenter.Single.commpanyList.RefreshList();
            HideView();
        });
    }

    public override void ShowView()
    {
        base.ShowView();
        // Entries are rebuilt on every show so the owned-type markers and cost ordering reflect
        // the current product line; clearing money restarts the sort.
        prefabItem.HideAll();
        money.Clear();
        foreach (var item in config.data)
        {
            Transform tran = prefabItem.Instantiate<Transform>();
            tran.gameObject.SetActive(true);
            InitButton(tran, item.Value);
        }
    }

    /// <summary>
    /// 初始化公司创建列表
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="data"></param>
    public void InitButton(Transform tran, Dictionary<string, string> data)
    {
        tran.Find("type").GetComponent<Text>().text = data["name"] + "公司";
        if (GetObject<PlayerInfo>().myPLine.isHaveTypeCom(data["id"]))
        {
            tran.Find("type").GetComponent<Text>().text += "(已创办)";
        }
        tran.Find("money").GetComponent<Text>().text = "资金:" + data["minmoney"].StringToFloat().ToUnitString("");
        int i = 0;
        int needMoney=data["minmoney"].StringToInt();
        // Finds the first stored cost strictly greater than this one. For example, with [100, 500]
        // and a new cost of 300, i becomes 1 and the list becomes [100, 300, 500]. Equal costs
        // stay after the existing ones.
        for (; i < money.Count; i++)
        {
            if (money[i]>needMoney)
            {
                break;
            }
            
        }
        //设置图片
        tran.Find("icon").GetComponent<Image>().sprite=GameCenter.Single.LoadComIcon(data["id"]);
        money.Insert(i,needMoney);
        tran.GetComponent<ButtonExtend>().onClick_AddListener(() =>
        {
            Nowselect = data["id"];
            // Removes the highlight from the previously selected entry before highlighting this
            // one, so only one entry looks selected.
            if (nowSelectItem != null)
            {
                nowSelectItem.Find("Image").gameObject.SetActive(false);
                nowSelectItem.Find("type").GetComponent<Text>().color = ConfigColor.Black;
                nowSelectItem.Find("money").GetComponent<Text>().color = ConfigColor.Black; ;
            }
            tran.Find("Image").gameObject.SetActive(true);
            tran.Find("type").GetComponent<Text>().color = ConfigColor.white;
            tran.Find("money").GetComponent<Text>().color = ConfigColor.white;
            nowSelectItem = tran;
        });
        //使得界面按从小到大的顺序
        tran.SetSiblingIndex(i);
    }
}
